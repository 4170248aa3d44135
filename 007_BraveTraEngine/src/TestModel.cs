/*
 * Serializable holder for one lab test report: its name, report date, list of items and two
 * hospital identifiers. Each is kept in a private field behind a plain get/set property.
 */
namespace BraveTra.Engine {
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

    /// <summary>
    /// 检验模型
    /// </summary>
    [Serializable]
    public class TestModel {
        private string _fTestionName;
        
        private string _fReportDate;
        	
        private List<TestItemModel> _testItems;
		
		private string _FSNO_HOSPITAL;
        
		private string _HospitalNumber;

		/// <summary>
		/// 构造
		/// </summary>
		public TestModel() {
			// TestItems starts as an empty list, so callers can add items right after
			// construction. The setter can still replace it with null.
			TestItems = new List<TestItemModel>();
		}

		/// <summary>
		/// 名称
		/// </summary>
		public string TestName {
			get { return _fTestionName; }
			set { _fTestionName = value; }
		}

		/// <summary>
		/// 日期
		/// </summary>
		public string ReportDate {
			get { return _fReportDate; }
			set { _fReportDate = value; }
		}

		/// <summary>
		/// 项目列表
		/// </summary>
		public List<TestItemModel> TestItems {
			get { return _testItems; }
			set { _testItems = value; }
		}
        
		/// <summary>
		/// 院内住院号
		/// </summary>
		public string FSNO_HOSPITAL {
			get { return _FSNO_HOSPITAL; }
			set { _FSNO_HOSPITAL = value; }
		}

		/// <summary>
		/// 就诊卡流水号
		/// </summary>
		public string HospitalNumber {
			get { return _HospitalNumber;}
			set { _HospitalNumber = value;}
		}

	}
}
