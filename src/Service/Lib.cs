/*
 * Declares five service contracts through which the rest of the program reaches cost tables,
 * default inputs, logic objects, item prices and rates. Four of them declare a parameterless Load
 * beside their properties, and nothing in the contracts themselves enforces calling Load before
 * the properties are read.
 */
using System;
using System.Collections.Generic;
using ObbeLia.Service;
using ObbeLia.Model;

namespace ObbeLia.Service
{
    public interface IDbService
    {
        void Load();
        토목 토목 { get; }
        건축 건축 { get; }
        기계 기계 { get; }
        전기 전기 { get; }
        계측제어 계측제어 { get; }
        운영비 운영비 { get; }
    }
    /// <summary>
    /// Every default is both gettable and settable, so callers can swap a whole default set rather
    /// than only read it.
    /// </summary>
    public interface IDefaultDbService
    {
        void Load();
        집수매거_값 집수매거_기본값 { set; get; }
        침사지_값 침사지_기본값 { set; get; }
        취수펌프장_값 취수펌프장_기본값 { set; get; }
        강변여과방사형_값 강변여과방사형_기본값 { set; get; }
        강변여과수직형_값 강변여과수직형_기본값 { set; get; }
        급속여과_값 급속여과_기본값 { set; get; }
        고도처리_값 고도처리_기본값 { set; get; }
        완속여과_값 완속여과_기본값 { set; get; }
        가압장_값 가압장_기본값 { set; get; }
        배수지_값 배수지_기본값 { set; get;}
        신설관로_값 신설관로_기본값 { set; get; }
        관세척및관갱생_값 관세척및관갱생_기본값 { set; get; }
        기타공사_값 기타공사_기본값 { set; get; }
    }
    /// <summary>
    /// Has only getters and, unlike the other four contracts, no Load.
    /// </summary>
    public interface ILogicService
    {
        Logic취수시설 취수시설 { get; }
        Logic정수시설 정수시설 { get; }
        Logic배수지 배수지 { get; }
        Logic가압장 가압장 { get; }
        Logic관로 관로 { get; }
        Logic기타 기타 { get; }
        Logic운영비 운영비 { get; }
    }
    /// <summary>
    /// Items is get-only, yet as a List its contents stay mutable by callers.
    /// </summary>
    public interface IQtyDbService
    {
        void Load();
        List<ItemPrice> Items { get; }
    }
    public interface IRateDbService
    {
        void Load();
        List<ObbeLia.Model.StringDoubleItem> 노무비할증 { get; set; }
        Double 제비율 { get; set; }
        제비율_신설관로 제비율_신설관로 { get; set; }
        침사지 침사지 { get; set; }
        Double 집수매거_부대공 { get; set; }
        강변여과 강변여과_방사형집수정 { get; set; }
        /// <summary>
        /// Shares the 강변여과 type with the property above it.
        /// </summary>
        강변여과 강변여과_수직형집수정 { get; set; }
        취수펌프장 취수펌프장 { get; set; }
        표준정수공정R 표준정수공정 { get; set; }
        완속여과공정R 완속여과공정 { get; set; }
        가압장R 가압장 { get; set; }
        배수지R 배수지 { get; set; }
    }
   
  
}
