/*
 * Loads the data-access assembly by name at runtime and creates its teacher-info class as an
 * ITeacherInfo, so callers depend only on the interface.
 */
namespace Oblaza.Factory
{
    using System.Reflection;
    using Oblaza.IDAL;

    /// <summary>
    /// 抽象工厂类
    /// </summary>
    public sealed class DataAccess
    {
        //数据访问层程序集名称
        private static readonly string AssemblyPath = "Oblaza.OleDbDAL";

        /// <summary>
        /// 创建工厂
        /// </summary>
        public static ITeacherInfo CreateTeacherInfo()
        {
            // The type name is the assembly name plus ".TeacherInfo", giving
            // "Oblaza.OleDbDAL.TeacherInfo".
            string className = AssemblyPath + ".TeacherInfo";
            // Assembly.Load throws if the assembly is missing; a missing type makes CreateInstance
            // return null, which this cast passes on.
            return (ITeacherInfo)Assembly.Load(AssemblyPath).CreateInstance(className);
        }        
    }
}
