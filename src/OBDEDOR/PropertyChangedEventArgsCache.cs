using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace OBDEDOR
{
	[GeneratedCode("PropertyChanged.Fody", "3.3.1.0"), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto), DebuggerNonUserCode]
	internal static class PropertyChangedEventArgsCache
	{
		internal static readonly PropertyChangedEventArgs AddOrderCommand = new PropertyChangedEventArgs("AddOrderCommand");

		internal static readonly PropertyChangedEventArgs BOX추진공사 = new PropertyChangedEventArgs("BOX추진공사");

		internal static readonly PropertyChangedEventArgs GAC배출수 = new PropertyChangedEventArgs("GAC배출수");

		internal static readonly PropertyChangedEventArgs GAC배출수_가시설 = new PropertyChangedEventArgs("GAC배출수_가시설");

		internal static readonly PropertyChangedEventArgs GAC배출수_말뚝기초 = new PropertyChangedEventArgs("GAC배출수_말뚝기초");

		internal static readonly PropertyChangedEventArgs GIS용역대가 = new PropertyChangedEventArgs("GIS용역대가");

		internal static readonly PropertyChangedEventArgs max인버터 = new PropertyChangedEventArgs("max인버터");

		internal static readonly PropertyChangedEventArgs Name = new PropertyChangedEventArgs("Name");

		internal static readonly PropertyChangedEventArgs Title = new PropertyChangedEventArgs("Title");

		internal static readonly PropertyChangedEventArgs TitleBOX추진공사 = new PropertyChangedEventArgs("TitleBOX추진공사");

		internal static readonly PropertyChangedEventArgs Title관갱생 = new PropertyChangedEventArgs("Title관갱생");

		internal static readonly PropertyChangedEventArgs Title관세척 = new PropertyChangedEventArgs("Title관세척");

		internal static readonly PropertyChangedEventArgs Title교량관매달기 = new PropertyChangedEventArgs("Title교량관매달기");

		internal static readonly PropertyChangedEventArgs Title기타공사 = new PropertyChangedEventArgs("Title기타공사");

		internal static readonly PropertyChangedEventArgs Title부단수천공차단 = new PropertyChangedEventArgs("Title부단수천공차단");

		internal static readonly PropertyChangedEventArgs Title전기방식 = new PropertyChangedEventArgs("Title전기방식");

		internal static readonly PropertyChangedEventArgs Title직관보호공 = new PropertyChangedEventArgs("Title직관보호공");

		internal static readonly PropertyChangedEventArgs Title추진공사 = new PropertyChangedEventArgs("Title추진공사");

		internal static readonly PropertyChangedEventArgs Title터널 = new PropertyChangedEventArgs("Title터널");

		internal static readonly PropertyChangedEventArgs Title하천횡단구간 = new PropertyChangedEventArgs("Title하천횡단구간");

		internal static readonly PropertyChangedEventArgs Title해저관로 = new PropertyChangedEventArgs("Title해저관로");

		internal static readonly PropertyChangedEventArgs ViewName = new PropertyChangedEventArgs("ViewName");

		internal static readonly PropertyChangedEventArgs 가물막이 = new PropertyChangedEventArgs("가물막이");

		internal static readonly PropertyChangedEventArgs 가배관_관경 = new PropertyChangedEventArgs("가배관_관경");

		internal static readonly PropertyChangedEventArgs 가배관_연장 = new PropertyChangedEventArgs("가배관_연장");

		internal static readonly PropertyChangedEventArgs 가시설 = new PropertyChangedEventArgs("가시설");

		internal static readonly PropertyChangedEventArgs 개소수 = new PropertyChangedEventArgs("개소수");

		internal static readonly PropertyChangedEventArgs 건축전기설비 = new PropertyChangedEventArgs("건축전기설비");

		internal static readonly PropertyChangedEventArgs 계측제어설비 = new PropertyChangedEventArgs("계측제어설비");

		internal static readonly PropertyChangedEventArgs 고도산화 = new PropertyChangedEventArgs("고도산화");

		internal static readonly PropertyChangedEventArgs 고도산화_가시설 = new PropertyChangedEventArgs("고도산화_가시설");

		internal static readonly PropertyChangedEventArgs 고도산화_말뚝기초 = new PropertyChangedEventArgs("고도산화_말뚝기초");

		internal static readonly PropertyChangedEventArgs 공법 = new PropertyChangedEventArgs("공법");

		internal static readonly PropertyChangedEventArgs 공종 = new PropertyChangedEventArgs("공종");

		internal static readonly PropertyChangedEventArgs 관갱생 = new PropertyChangedEventArgs("관갱생");

		internal static readonly PropertyChangedEventArgs 관갱생_관경 = new PropertyChangedEventArgs("관갱생_관경");

		internal static readonly PropertyChangedEventArgs 관갱생_구분 = new PropertyChangedEventArgs("관갱생_구분");

		internal static readonly PropertyChangedEventArgs 관갱생_수량 = new PropertyChangedEventArgs("관갱생_수량");

		internal static readonly PropertyChangedEventArgs 관경 = new PropertyChangedEventArgs("관경");

		internal static readonly PropertyChangedEventArgs 관경_본관 = new PropertyChangedEventArgs("관경_본관");

		internal static readonly PropertyChangedEventArgs 관경_추진외관 = new PropertyChangedEventArgs("관경_추진외관");

		internal static readonly PropertyChangedEventArgs 관리동 = new PropertyChangedEventArgs("관리동");

		internal static readonly PropertyChangedEventArgs 관세척 = new PropertyChangedEventArgs("관세척");

		internal static readonly PropertyChangedEventArgs 관세척_관경 = new PropertyChangedEventArgs("관세척_관경");

		internal static readonly PropertyChangedEventArgs 관세척_구분 = new PropertyChangedEventArgs("관세척_구분");

		internal static readonly PropertyChangedEventArgs 관세척_수량 = new PropertyChangedEventArgs("관세척_수량");

		internal static readonly PropertyChangedEventArgs 관세척공사 = new PropertyChangedEventArgs("관세척공사");

		internal static readonly PropertyChangedEventArgs 관연장 = new PropertyChangedEventArgs("관연장");

		internal static readonly PropertyChangedEventArgs 관종 = new PropertyChangedEventArgs("관종");

		internal static readonly PropertyChangedEventArgs 교량관매달기 = new PropertyChangedEventArgs("교량관매달기");

		internal static readonly PropertyChangedEventArgs 구분 = new PropertyChangedEventArgs("구분");

		internal static readonly PropertyChangedEventArgs 구조물 = new PropertyChangedEventArgs("구조물");

		internal static readonly PropertyChangedEventArgs 기존구조물철거 = new PropertyChangedEventArgs("기존구조물철거");

		internal static readonly PropertyChangedEventArgs 기존펌프교체 = new PropertyChangedEventArgs("기존펌프교체");

		internal static readonly PropertyChangedEventArgs 농축 = new PropertyChangedEventArgs("농축");

		internal static readonly PropertyChangedEventArgs 농축_가시설 = new PropertyChangedEventArgs("농축_가시설");

		internal static readonly PropertyChangedEventArgs 농축_말뚝기초 = new PropertyChangedEventArgs("농축_말뚝기초");

		internal static readonly PropertyChangedEventArgs 대수 = new PropertyChangedEventArgs("대수");

		internal static readonly PropertyChangedEventArgs 도달기지_가시설 = new PropertyChangedEventArgs("도달기지_가시설");

		internal static readonly PropertyChangedEventArgs 동력제어설비 = new PropertyChangedEventArgs("동력제어설비");

		internal static readonly PropertyChangedEventArgs 디지털이미지전송장치 = new PropertyChangedEventArgs("디지털이미지전송장치");

		internal static readonly PropertyChangedEventArgs 말뚝기초 = new PropertyChangedEventArgs("말뚝기초");

		internal static readonly PropertyChangedEventArgs 방수종류 = new PropertyChangedEventArgs("방수종류");

		internal static readonly PropertyChangedEventArgs 방식 = new PropertyChangedEventArgs("방식");

		internal static readonly PropertyChangedEventArgs 배관길이 = new PropertyChangedEventArgs("배관길이");

		internal static readonly PropertyChangedEventArgs 배슬러지 = new PropertyChangedEventArgs("배슬러지");

		internal static readonly PropertyChangedEventArgs 배슬러지_가시설 = new PropertyChangedEventArgs("배슬러지_가시설");

		internal static readonly PropertyChangedEventArgs 배슬러지_말뚝기초 = new PropertyChangedEventArgs("배슬러지_말뚝기초");

		internal static readonly PropertyChangedEventArgs 밸브실 = new PropertyChangedEventArgs("밸브실");

		internal static readonly PropertyChangedEventArgs 변전소설비 = new PropertyChangedEventArgs("변전소설비");

		internal static readonly PropertyChangedEventArgs 부단수천공차단 = new PropertyChangedEventArgs("부단수천공차단");

		internal static readonly PropertyChangedEventArgs 부지정지토공 = new PropertyChangedEventArgs("부지정지토공");

		internal static readonly PropertyChangedEventArgs 성토 = new PropertyChangedEventArgs("성토");

		internal static readonly PropertyChangedEventArgs 소규모유량수압감시 = new PropertyChangedEventArgs("소규모유량수압감시");

		internal static readonly PropertyChangedEventArgs 소독설비 = new PropertyChangedEventArgs("소독설비");

		internal static readonly PropertyChangedEventArgs 송수펌프양정 = new PropertyChangedEventArgs("송수펌프양정");

		internal static readonly PropertyChangedEventArgs 송수펌프유무 = new PropertyChangedEventArgs("송수펌프유무");

		internal static readonly PropertyChangedEventArgs 수량 = new PropertyChangedEventArgs("수량");

		internal static readonly PropertyChangedEventArgs 수직정 = new PropertyChangedEventArgs("수직정");

		internal static readonly PropertyChangedEventArgs 수직정규격 = new PropertyChangedEventArgs("수직정규격");

		internal static readonly PropertyChangedEventArgs 수직형집수정 = new PropertyChangedEventArgs("수직형집수정");

		internal static readonly PropertyChangedEventArgs 수평착정공사 = new PropertyChangedEventArgs("수평착정공사");

		internal static readonly PropertyChangedEventArgs 수평착정공사규격 = new PropertyChangedEventArgs("수평착정공사규격");

		internal static readonly PropertyChangedEventArgs 수평착정공사명 = new PropertyChangedEventArgs("수평착정공사명");

		internal static readonly PropertyChangedEventArgs 수평착정자재 = new PropertyChangedEventArgs("수평착정자재");

		internal static readonly PropertyChangedEventArgs 수평착정자재규격 = new PropertyChangedEventArgs("수평착정자재규격");

		internal static readonly PropertyChangedEventArgs 수평착정자재명 = new PropertyChangedEventArgs("수평착정자재명");

		internal static readonly PropertyChangedEventArgs 스마트미터링 = new PropertyChangedEventArgs("스마트미터링");

		internal static readonly PropertyChangedEventArgs 슬러지펌프 = new PropertyChangedEventArgs("슬러지펌프");

		internal static readonly PropertyChangedEventArgs 슬러지펌프_가시설 = new PropertyChangedEventArgs("슬러지펌프_가시설");

		internal static readonly PropertyChangedEventArgs 슬러지펌프_말뚝기초 = new PropertyChangedEventArgs("슬러지펌프_말뚝기초");

		internal static readonly PropertyChangedEventArgs 시설구분 = new PropertyChangedEventArgs("시설구분");

		internal static readonly PropertyChangedEventArgs 시설용량 = new PropertyChangedEventArgs("시설용량");

		internal static readonly PropertyChangedEventArgs 시설이용률 = new PropertyChangedEventArgs("시설이용률");

		internal static readonly PropertyChangedEventArgs 신설관로 = new PropertyChangedEventArgs("신설관로");

		internal static readonly PropertyChangedEventArgs 암 = new PropertyChangedEventArgs("암");

		internal static readonly PropertyChangedEventArgs 약품주입 = new PropertyChangedEventArgs("약품주입");

		internal static readonly PropertyChangedEventArgs 약품투입동 = new PropertyChangedEventArgs("약품투입동");

		internal static readonly PropertyChangedEventArgs 양정 = new PropertyChangedEventArgs("양정");

		internal static readonly PropertyChangedEventArgs 여과 = new PropertyChangedEventArgs("여과");

		internal static readonly PropertyChangedEventArgs 여과_가시설 = new PropertyChangedEventArgs("여과_가시설");

		internal static readonly PropertyChangedEventArgs 여과_말뚝기초 = new PropertyChangedEventArgs("여과_말뚝기초");

		internal static readonly PropertyChangedEventArgs 여과배출수 = new PropertyChangedEventArgs("여과배출수");

		internal static readonly PropertyChangedEventArgs 여과배출수_가시설 = new PropertyChangedEventArgs("여과배출수_가시설");

		internal static readonly PropertyChangedEventArgs 여과배출수_말뚝기초 = new PropertyChangedEventArgs("여과배출수_말뚝기초");

		internal static readonly PropertyChangedEventArgs 역세펌프 = new PropertyChangedEventArgs("역세펌프");

		internal static readonly PropertyChangedEventArgs 연간정수생산량 = new PropertyChangedEventArgs("연간정수생산량");

		internal static readonly PropertyChangedEventArgs 연암 = new PropertyChangedEventArgs("연암");

		internal static readonly PropertyChangedEventArgs 연장 = new PropertyChangedEventArgs("연장");

		internal static readonly PropertyChangedEventArgs 염소투입동 = new PropertyChangedEventArgs("염소투입동");

		internal static readonly PropertyChangedEventArgs 용량 = new PropertyChangedEventArgs("용량");

		internal static readonly PropertyChangedEventArgs 용역대가 = new PropertyChangedEventArgs("용역대가");

		internal static readonly PropertyChangedEventArgs 원정수구입비유무 = new PropertyChangedEventArgs("원정수구입비유무");

		internal static readonly PropertyChangedEventArgs 유량 = new PropertyChangedEventArgs("유량");

		internal static readonly PropertyChangedEventArgs 응집침전 = new PropertyChangedEventArgs("응집침전");

		internal static readonly PropertyChangedEventArgs 응집침전_가시설 = new PropertyChangedEventArgs("응집침전_가시설");

		internal static readonly PropertyChangedEventArgs 응집침전_말뚝기초 = new PropertyChangedEventArgs("응집침전_말뚝기초");

		internal static readonly PropertyChangedEventArgs 인건비포함 = new PropertyChangedEventArgs("인건비포함");

		internal static readonly PropertyChangedEventArgs 인버터개수 = new PropertyChangedEventArgs("인버터개수");

		internal static readonly PropertyChangedEventArgs 인버터수정 = new PropertyChangedEventArgs("인버터수정");

		internal static readonly PropertyChangedEventArgs 인버터최대개수 = new PropertyChangedEventArgs("인버터최대개수");

		internal static readonly PropertyChangedEventArgs 자동드레인 = new PropertyChangedEventArgs("자동드레인");

		internal static readonly PropertyChangedEventArgs 자동화운전수준단계 = new PropertyChangedEventArgs("자동화운전수준단계");

		internal static readonly PropertyChangedEventArgs 전기방식 = new PropertyChangedEventArgs("전기방식");

		internal static readonly PropertyChangedEventArgs 절토 = new PropertyChangedEventArgs("절토");

		internal static readonly PropertyChangedEventArgs 정밀여과장치 = new PropertyChangedEventArgs("정밀여과장치");

		internal static readonly PropertyChangedEventArgs 정수지 = new PropertyChangedEventArgs("정수지");

		internal static readonly PropertyChangedEventArgs 정수지_가시설 = new PropertyChangedEventArgs("정수지_가시설");

		internal static readonly PropertyChangedEventArgs 정수지_말뚝기초 = new PropertyChangedEventArgs("정수지_말뚝기초");

		internal static readonly PropertyChangedEventArgs 정수지역세송수펌프 = new PropertyChangedEventArgs("정수지역세송수펌프");

		internal static readonly PropertyChangedEventArgs 정수지역세송수펌프_가시설 = new PropertyChangedEventArgs("정수지역세송수펌프_가시설");

		internal static readonly PropertyChangedEventArgs 정수지역세송수펌프_말뚝기초 = new PropertyChangedEventArgs("정수지역세송수펌프_말뚝기초");

		internal static readonly PropertyChangedEventArgs 종류 = new PropertyChangedEventArgs("종류");

		internal static readonly PropertyChangedEventArgs 주전기실 = new PropertyChangedEventArgs("주전기실");

		internal static readonly PropertyChangedEventArgs 지반조건 = new PropertyChangedEventArgs("지반조건");

		internal static readonly PropertyChangedEventArgs 직관보호공 = new PropertyChangedEventArgs("직관보호공");

		internal static readonly PropertyChangedEventArgs 직영비 = new PropertyChangedEventArgs("직영비");

		internal static readonly PropertyChangedEventArgs 진입도로 = new PropertyChangedEventArgs("진입도로");

		internal static readonly PropertyChangedEventArgs 착수 = new PropertyChangedEventArgs("착수");

		internal static readonly PropertyChangedEventArgs 착수_가시설 = new PropertyChangedEventArgs("착수_가시설");

		internal static readonly PropertyChangedEventArgs 착수_말뚝기초 = new PropertyChangedEventArgs("착수_말뚝기초");

		internal static readonly PropertyChangedEventArgs 창고경비실 = new PropertyChangedEventArgs("창고경비실");

		internal static readonly PropertyChangedEventArgs 추진공사 = new PropertyChangedEventArgs("추진공사");

		internal static readonly PropertyChangedEventArgs 추진기지_가시설 = new PropertyChangedEventArgs("추진기지_가시설");

		internal static readonly PropertyChangedEventArgs 추진범위 = new PropertyChangedEventArgs("추진범위");

		internal static readonly PropertyChangedEventArgs 침전 = new PropertyChangedEventArgs("침전");

		internal static readonly PropertyChangedEventArgs 침전_가시설 = new PropertyChangedEventArgs("침전_가시설");

		internal static readonly PropertyChangedEventArgs 침전_말뚝기초 = new PropertyChangedEventArgs("침전_말뚝기초");

		internal static readonly PropertyChangedEventArgs 탈수기동 = new PropertyChangedEventArgs("탈수기동");

		internal static readonly PropertyChangedEventArgs 탈수설비 = new PropertyChangedEventArgs("탈수설비");

		internal static readonly PropertyChangedEventArgs 터널 = new PropertyChangedEventArgs("터널");

		internal static readonly PropertyChangedEventArgs 터파기조건 = new PropertyChangedEventArgs("터파기조건");

		internal static readonly PropertyChangedEventArgs 토사 = new PropertyChangedEventArgs("토사");

		internal static readonly PropertyChangedEventArgs 펌프양정 = new PropertyChangedEventArgs("펌프양정");

		internal static readonly PropertyChangedEventArgs 포장조건 = new PropertyChangedEventArgs("포장조건");

		internal static readonly PropertyChangedEventArgs 풍화암 = new PropertyChangedEventArgs("풍화암");

		internal static readonly PropertyChangedEventArgs 하루용량 = new PropertyChangedEventArgs("하루용량");

		internal static readonly PropertyChangedEventArgs 하천횡단구간 = new PropertyChangedEventArgs("하천횡단구간");

		internal static readonly PropertyChangedEventArgs 한전직영비 = new PropertyChangedEventArgs("한전직영비");

		internal static readonly PropertyChangedEventArgs 할증 = new PropertyChangedEventArgs("할증");

		internal static readonly PropertyChangedEventArgs 해저관로 = new PropertyChangedEventArgs("해저관로");

		internal static readonly PropertyChangedEventArgs 혼화 = new PropertyChangedEventArgs("혼화");

		internal static readonly PropertyChangedEventArgs 혼화_가시설 = new PropertyChangedEventArgs("혼화_가시설");

		internal static readonly PropertyChangedEventArgs 혼화_말뚝기초 = new PropertyChangedEventArgs("혼화_말뚝기초");

		internal static readonly PropertyChangedEventArgs 활성탄 = new PropertyChangedEventArgs("활성탄");

		internal static readonly PropertyChangedEventArgs 활성탄_가시설 = new PropertyChangedEventArgs("활성탄_가시설");

		internal static readonly PropertyChangedEventArgs 활성탄_말뚝기초 = new PropertyChangedEventArgs("활성탄_말뚝기초");
	}
}
