/*
 * Business-layer wrapper for teacher records keyed by SFZJH; each method hands its argument
 * straight to a data-access object and returns that result unchanged, adding no checks.
 */
using System.Data;
using Oblaza.Model;
namespace Oblaza.BLL
{
	public class TeacherInfo
	{
		/// <summary>
		/// Obtained from the factory once per instance, so the object the factory returns alone
		/// decides each method's behaviour.
		/// </summary>
		private readonly Oblaza.IDAL.ITeacherInfo dal=Oblaza.Factory.DataAccess.CreateTeacherInfo();
		public TeacherInfo()
		{}
		#region  BasicMethod

	
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SFZJH)
		{
			return dal.Exists(SFZJH);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Oblaza.Model.TeacherInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Oblaza.Model.TeacherInfo model)
		{
			return dal.Update(model);
		}
		public bool Delete(string SFZJH)
		{
			return dal.Delete(SFZJH);
		}
		/// <summary>
		/// Returns the data layer's table as given, with no filtering or paging here.
		/// </summary>
		public DataTable GetAllList()
		{
			return dal.GetAllList();
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Oblaza.Model.TeacherInfo GetModel(string SFZJH)
		{
			return dal.GetModel(SFZJH);
		}
		#endregion  BasicMethod
	}
} 
