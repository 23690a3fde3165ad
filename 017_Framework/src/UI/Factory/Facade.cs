/*
 * Creates a UI object from two names: the namespace is "ElsaFen." plus SolutionName plus ".UI",
 * and the class is appended to it. Both strings go to fun.CreateObj, e.g. HR and MainForm give
 * ElsaFen.HR.UI.MainForm.
 */
using Framework.Utility;
using System.Windows.Forms;
using Framework.Global.Enviroment;



namespace Framework.UI.Factory
{
	/// <summary>
	/// 创建窗体
	/// </summary>
	public class Facade
	{
		
		/// <summary>
		/// 行记录INI对象
		/// </summary>
		private static INI ini = new INI();
		/// <summary>
		/// 创建窗体调用
		/// </summary>
		public static object Create(string ClassName, string SolutionName)
		{
			string upperElsaFen = "ElsaFen."+SolutionName+".UI";
			return fun.CreateObj(upperElsaFen+"."+ ClassName, upperElsaFen);
		}
	}
}
