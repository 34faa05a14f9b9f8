/*
 * Maps each reference workbook to a property. Load builds one object per discipline, each a
 * WorkbookGroup rooted at a folder (토목 instead holds seven such groups), and a property x<name>
 * opens <folder>/<name>.xlsx when it is read. Cached hands back the same Workbook on every read of
 * that name, so values written into it stay for later readers; Fresh opens a new Workbook each
 * time, and its caller owns it. Nothing is read from disk until a property is used, and until Load
 * runs the discipline properties are null.
 */
using System.Collections.Generic;
using System.IO;
using DevExpress.Spreadsheet;
using ObbeLia.Helper;

namespace ObbeLia.Service
{
    /// <summary>
    /// Finds the reference workbooks under DB: a property x&lt;name&gt; of a group reads
    /// &lt;group folder&gt;/&lt;name&gt;.xlsx.
    /// </summary>
    public class DbService : IDbService
    {
        public 토목 토목 { get; private set; }
        public 건축 건축 { get; private set; }
        public 기계 기계 { get; private set; }
        public 전기 전기 { get; private set; }
        public 계측제어 계측제어 { get; private set; }
        public 운영비 운영비 { get; private set; }

        /// <summary>
        /// Sets up the discipline groups over the DB folder; a workbook is loaded when it is first
        /// read.
        /// </summary>
        public void Load()
        {
            // Calling Load again replaces every group with a new one whose cache is empty, so
            // workbooks cached before, and any values written into them, are no longer reached
            // through this service.
            토목 = new 토목();
            건축 = new 건축();
            기계 = new 기계();
            전기 = new 전기();
            계측제어 = new 계측제어();
            운영비 = new 운영비();
        }
    }

    /// <summary>
    /// The workbooks of one folder. A workbook that the Logic classes write inputs into and read
    /// back is loaded once and kept; one whose reader disposes it is loaded anew on each read.
    /// </summary>
    public abstract class WorkbookGroup
    {
        private readonly string _folder;
        /// <summary>
        /// Keyed by workbook name within this group only, so two groups that both have a workbook
        /// of the same name keep separate entries, one per folder.
        /// </summary>
        private readonly Dictionary<string, Workbook> _cache = new Dictionary<string, Workbook>();

        protected WorkbookGroup(params string[] folder)
        {
            // Combines the parts in order, e.g. the quantity folder, 01-토목 and 취수시설.
            _folder = Path.Combine(folder);
        }

        protected Workbook Cached(string name)
        {
            if (!_cache.TryGetValue(name, out var workbook))
            {
                // If Fresh throws, nothing is stored, so the next read of that name tries the load
                // again.
                _cache[name] = workbook = Fresh(name);
            }
            return workbook;
        }

        protected Workbook Fresh(string name)
        {
            // Each call loads a separate instance: reading x초기값 twice gives two workbooks, and a
            // change to one is not seen in the other.
            var workbook = new Workbook();
            workbook.LoadDocument(Path.Combine(_folder, name + ".xlsx"));
            return workbook;
        }
    }

    public class 토목
    {
        /// <summary>
        /// 토목 is not itself a WorkbookGroup; its seven subgroups are created with it, and each
        /// points at its own folder under 01-토목.
        /// </summary>
        public 단가및비율 단가및비율 { get; } = new 단가및비율();
        public 취수시설 취수시설 { get; } = new 취수시설();
        public 가압장 가압장 { get; } = new 가압장();
        public 배수지 배수지 { get; } = new 배수지();
        public 정수시설 정수시설 { get; } = new 정수시설();
        public 관로 관로 { get; } = new 관로();
        public 기타 기타 { get; } = new 기타();
    }

    /// <summary>
    /// Defaults, rates and the unit-price catalogue; their readers dispose them, so each read
    /// loads the file anew.
    /// </summary>
    public class 단가및비율 : WorkbookGroup
    {
        public 단가및비율() : base(DirectoryHelper.QtyDirectory, "01-토목", "단가및비율") { }
        /// <summary>
        /// These getters load the file on every access, so each read of the property costs a full
        /// load of the workbook.
        /// </summary>
        public Workbook x초기값 => Fresh("초기값");
        public Workbook x비율적용 => Fresh("비율적용");
        public Workbook x단위내역 => Fresh("단위내역");
    }

    public class 취수시설 : WorkbookGroup
    {
        public 취수시설() : base(DirectoryHelper.QtyDirectory, "01-토목", "취수시설") { }
        public Workbook x침사지 => Cached("침사지");
        public Workbook x취수펌프장 => Cached("취수펌프장");
    }

    public class 가압장 : WorkbookGroup
    {
        public 가압장() : base(DirectoryHelper.QtyDirectory, "01-토목", "가압장") { }
        public Workbook x인라인가압장 => Cached("인라인가압장");
        public Workbook x흡수정가압장 => Cached("흡수정가압장");
    }

    public class 배수지 : WorkbookGroup
    {
        public 배수지() : base(DirectoryHelper.QtyDirectory, "01-토목", "배수지") { }
        public Workbook x배수지 => Cached("배수지");
    }

    public class 정수시설 : WorkbookGroup
    {
        public 정수시설() : base(DirectoryHelper.QtyDirectory, "01-토목", "정수시설") { }
        public Workbook xFA개량 => Cached("FA개량");
        public Workbook x표준정수공정 => Cached("표준정수공정");
        public Workbook x완속여과공정 => Cached("완속여과공정");
    }

    public class 관로 : WorkbookGroup
    {
        public 관로() : base(DirectoryHelper.QtyDirectory, "01-토목", "관로") { }
        public Workbook x관로신설 => Cached("관로신설");
    }

    public class 기타 : WorkbookGroup
    {
        public 기타() : base(DirectoryHelper.QtyDirectory, "01-토목", "기타") { }
        public Workbook x기존구조물철거 => Cached("기존구조물철거");
    }

    public class 건축 : WorkbookGroup
    {
        public 건축() : base(DirectoryHelper.QtyDirectory, "02-건축") { }
        public Workbook x표준정수공정 => Cached("표준정수공정");
        public Workbook x완속여과공정 => Cached("완속여과공정");
        public Workbook x취수펌프장 => Cached("취수펌프장");
        public Workbook x가압장 => Cached("가압장");
        public Workbook x배수지 => Cached("배수지");
    }

    public class 기계 : WorkbookGroup
    {
        public 기계() : base(DirectoryHelper.QtyDirectory, "03-기계") { }
        public Workbook x기존펌프교체 => Cached("기존펌프교체");
        public Workbook xFA개량 => Cached("FA개량");
        public Workbook x표준정수공정 => Cached("표준정수공정");
        public Workbook x완속여과공정 => Cached("완속여과공정");
        public Workbook x취수펌프장 => Cached("취수펌프장");
        public Workbook x가압장 => Cached("가압장");
        public Workbook x배수지 => Cached("배수지");
    }

    public class 전기 : WorkbookGroup
    {
        public 전기() : base(DirectoryHelper.QtyDirectory, "04-전기") { }
        public Workbook x표준정수공정 => Cached("표준정수공정");
        public Workbook x완속여과공정 => Cached("완속여과공정");
        public Workbook x취수펌프장 => Cached("취수펌프장");
        public Workbook x가압장 => Cached("가압장");
    }

    public class 계측제어 : WorkbookGroup
    {
        public 계측제어() : base(DirectoryHelper.QtyDirectory, "05-계측") { }
        public Workbook x표준정수공정 => Cached("표준정수공정");
        public Workbook x완속여과공정 => Cached("완속여과공정");
        public Workbook x취수펌프장 => Cached("취수펌프장");
        public Workbook x가압장 => Cached("가압장");
        public Workbook x배수지 => Cached("배수지");
    }

    public class 운영비 : WorkbookGroup
    {
        /// <summary>
        /// Unlike the other groups, this one sits under DbDirectory rather than QtyDirectory.
        /// </summary>
        public 운영비() : base(DirectoryHelper.DbDirectory, "운영비") { }
        public Workbook x운영비 => Cached("운영비");
    }
}
