using System;

namespace ZalmeDor.GUI {
	/// <summary>
	/// 工作空间栏加法接口
	/// </summary>
    public interface IWorkSpaceAddin 
	{
		#region "属性"
		#region "全路径"
		/// <summary>
		/// 全路径
		/// </summary>
		string Path{
			// Backslash-separated. Collection lookups append a trailing backslash to the query
			// before comparing.
			get;
		}
		#endregion
		#region 图形ID
		/// <summary>
		/// 图形ID
		/// </summary>
		string BMP_ID{
			get;
		}
		#endregion

		#region "字符维数"
		/// <summary>
		/// 字符维数
		/// </summary>
		string STR_ID{
			get;
		}
		#endregion
		#region "排序大小"
		/// <summary>
		/// 排序大小
		/// </summary>
		int Index{
			// Sort key; WorkSpaceAddinCollection orders addins ascending by it.
			get;
		}
		#endregion

		#region "创建对应工作栏的内容"
        /// <summary>
        /// 创建对应工作栏的内容
        /// </summary>
        IWindowContent GetWindowContent();
		Type GetGetWindowContentType();
		#endregion
		#endregion
	}
}
