using System.Data;
namespace Oblaza.IDAL
{
	/// <summary>
	/// 接口层:TeacherInfo
	/// </summary>
	public interface ITeacherInfo
	{
		#region  成员方法
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool Exists(string SFZJH);
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(Oblaza.Model.TeacherInfo model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(Oblaza.Model.TeacherInfo model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(string SFZJH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataTable GetAllList();
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Oblaza.Model.TeacherInfo GetModel(string SFZJH);
		#endregion  成员方法
	}
}
