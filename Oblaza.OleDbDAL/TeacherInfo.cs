/*
 * Maps the TeacherInfo table to Oblaza.Model.TeacherInfo objects, implementing ITeacherInfo
 * through OleDbHelper's static methods. Rows are identified by the SFZJH column: Exists, Update,
 * Delete and GetModel all filter on it with a single parameter. Each method builds its SQL in a
 * StringBuilder, creates an OleDbParameter array in the same order as the placeholders in the
 * text, fills the values and hands both to the helper. GetModel and GetAllList read through
 * GetTable, GetModel converts its row with DataRowToModel, and the write methods report success as
 * at least one affected row.
 */
using System.Data;
using System.Text;
using System.Data.OleDb;
using Oblaza.IDAL;
using Oblaza.OleDbDAL;
using Oblaza.Model;
namespace Oblaza.OleDbDAL
{
	/// <summary>
	/// 数据访问类:TeacherInfo
	/// </summary>
	public class TeacherInfo:Oblaza.IDAL.ITeacherInfo
	{
		public TeacherInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SFZJH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TeacherInfo");
			strSql.Append(" where SFZJH=@SFZJH ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SFZJH", OleDbType.VarChar,255)			};
			parameters[0].Value = SFZJH;

            int cmdresult;
            // ExecScalar returns the count as an object; on failure the helper returns a boxed int
            // 0, so the cast still succeeds and the method answers false.
            cmdresult = (int)Oblaza.OleDbDAL.OleDbHelper.ExecScalar(strSql.ToString(), parameters);
            // Any count above zero counts as existing, e.g. 2 rows sharing one SFZJH still give
            // true.
            if (cmdresult > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Oblaza.Model.TeacherInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			// Inserts 30 columns; XH, which GetModel selects, is not part of the insert column
			// list.
			strSql.Append("insert into TeacherInfo(");
			strSql.Append("XM,XB,CSRQ,MZ,GJDQ,ZZMM,SFZJLX,SFZJH,ZGXL,HDZGXL,ZGXW,HDZGXW,CJGZNY,GWLB,GWDJ,XZZW,SFZB,QDHTQK,YPJGZ,WXYJ,JSZGZZL,PTHDJ,CJQSNY,ZYRKXD,RJKC,ZYJSZW,SFQRZ,JSPXQK,MFSFS,TGJS)");
			strSql.Append(" values (");
			strSql.Append("@XM,@XB,@CSRQ,@MZ,@GJDQ,@ZZMM,@SFZJLX,@SFZJH,@ZGXL,@HDZGXL,@ZGXW,@HDZGXW,@CJGZNY,@GWLB,@GWDJ,@XZZW,@SFZB,@QDHTQK,@YPJGZ,@WXYJ,@JSZGZZL,@PTHDJ,@CJQSNY,@ZYRKXD,@RJKC,@ZYJSZW,@SFQRZ,@JSPXQK,@MFSFS,@TGJS)");
			// OLE DB binds these parameters by position, not by name, so the array order must
			// match the order of the placeholders in the values list; swapping two entries would
			// store values in the wrong columns without any error.
			OleDbParameter[] parameters = {
					new OleDbParameter("@XM", OleDbType.VarChar,255),
					new OleDbParameter("@XB", OleDbType.VarChar,255),
					new OleDbParameter("@CSRQ", OleDbType.VarChar,255),
					new OleDbParameter("@MZ", OleDbType.VarChar,255),
					new OleDbParameter("@GJDQ", OleDbType.VarChar,255),
					new OleDbParameter("@ZZMM", OleDbType.VarChar,255),
					new OleDbParameter("@SFZJLX", OleDbType.VarChar,255),
					new OleDbParameter("@SFZJH", OleDbType.VarChar,255),
					new OleDbParameter("@ZGXL", OleDbType.VarChar,255),
					new OleDbParameter("@HDZGXL", OleDbType.VarChar,255),
					new OleDbParameter("@ZGXW", OleDbType.VarChar,255),
					new OleDbParameter("@HDZGXW", OleDbType.VarChar,255),
					new OleDbParameter("@CJGZNY", OleDbType.VarChar,255),
					new OleDbParameter("@GWLB", OleDbType.VarChar,255),
					new OleDbParameter("@GWDJ", OleDbType.VarChar,255),
					new OleDbParameter("@XZZW", OleDbType.VarChar,255),
					new OleDbParameter("@SFZB", OleDbType.VarChar,255),
					new OleDbParameter("@QDHTQK", OleDbType.VarChar,255),
					new OleDbParameter("@YPJGZ", OleDbType.VarChar,255),
					new OleDbParameter("@WXYJ", OleDbType.VarChar,255),
					new OleDbParameter("@JSZGZZL", OleDbType.VarChar,255),
					new OleDbParameter("@PTHDJ", OleDbType.VarChar,255),
					new OleDbParameter("@CJQSNY", OleDbType.VarChar,255),
					new OleDbParameter("@ZYRKXD", OleDbType.VarChar,255),
					new OleDbParameter("@RJKC", OleDbType.VarChar,255),
					new OleDbParameter("@ZYJSZW", OleDbType.VarChar,255),
					new OleDbParameter("@SFQRZ", OleDbType.VarChar,255),
					new OleDbParameter("@JSPXQK", OleDbType.VarChar,255),
					new OleDbParameter("@MFSFS", OleDbType.VarChar,255),
					new OleDbParameter("@TGJS", OleDbType.VarChar,255)};
			// Values are copied index by index in the same order as the placeholders; a null
			// property value becomes a database NULL once PrepareCommand replaces it with
			// DBNull.Value.
			parameters[0].Value = model.XM;
			parameters[1].Value = model.XB;
			parameters[2].Value = model.CSRQ;
			parameters[3].Value = model.MZ;
			parameters[4].Value = model.GJDQ;
			parameters[5].Value = model.ZZMM;
			parameters[6].Value = model.SFZJLX;
			// SFZJH sits at index 7 here, its position in the column list, whereas in Update it is
			// the last parameter.
			parameters[7].Value = model.SFZJH;
			parameters[8].Value = model.ZGXL;
			parameters[9].Value = model.HDZGXL;
			parameters[10].Value = model.ZGXW;
			parameters[11].Value = model.HDZGXW;
			parameters[12].Value = model.CJGZNY;
			parameters[13].Value = model.GWLB;
			parameters[14].Value = model.GWDJ;
			parameters[15].Value = model.XZZW;
			parameters[16].Value = model.SFZB;
			parameters[17].Value = model.QDHTQK;
			parameters[18].Value = model.YPJGZ;
			parameters[19].Value = model.WXYJ;
			parameters[20].Value = model.JSZGZZL;
			parameters[21].Value = model.PTHDJ;
			parameters[22].Value = model.CJQSNY;
			parameters[23].Value = model.ZYRKXD;
			parameters[24].Value = model.RJKC;
			parameters[25].Value = model.ZYJSZW;
			parameters[26].Value = model.SFQRZ;
			parameters[27].Value = model.JSPXQK;
			parameters[28].Value = model.MFSFS;
			parameters[29].Value = model.TGJS;

            int cmdresult;
            // ExecuteNonQuery returns 0 both when the insert affects no rows and when it throws,
            // so false does not tell which of the two happened.
            cmdresult = Oblaza.OleDbDAL.OleDbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            if (cmdresult > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Oblaza.Model.TeacherInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TeacherInfo set ");
			strSql.Append("XM=@XM,");
			strSql.Append("XB=@XB,");
			strSql.Append("CSRQ=@CSRQ,");
			strSql.Append("MZ=@MZ,");
			strSql.Append("GJDQ=@GJDQ,");
			strSql.Append("ZZMM=@ZZMM,");
			strSql.Append("SFZJLX=@SFZJLX,");
			strSql.Append("ZGXL=@ZGXL,");
			strSql.Append("HDZGXL=@HDZGXL,");
			strSql.Append("ZGXW=@ZGXW,");
			strSql.Append("HDZGXW=@HDZGXW,");
			strSql.Append("CJGZNY=@CJGZNY,");
			strSql.Append("GWLB=@GWLB,");
			strSql.Append("GWDJ=@GWDJ,");
			strSql.Append("XZZW=@XZZW,");
			strSql.Append("SFZB=@SFZB,");
			strSql.Append("QDHTQK=@QDHTQK,");
			strSql.Append("YPJGZ=@YPJGZ,");
			strSql.Append("WXYJ=@WXYJ,");
			strSql.Append("JSZGZZL=@JSZGZZL,");
			strSql.Append("PTHDJ=@PTHDJ,");
			strSql.Append("CJQSNY=@CJQSNY,");
			strSql.Append("ZYRKXD=@ZYRKXD,");
			strSql.Append("RJKC=@RJKC,");
			strSql.Append("ZYJSZW=@ZYJSZW,");
			strSql.Append("SFQRZ=@SFQRZ,");
			strSql.Append("JSPXQK=@JSPXQK,");
			strSql.Append("MFSFS=@MFSFS,");
			strSql.Append("TGJS=@TGJS");
			// SFZJH is absent from the SET list and used only in the WHERE clause, so Update never
			// changes a teacher's SFZJH; every other listed column is overwritten, with NULL for
			// null properties.
			strSql.Append(" where SFZJH=@SFZJH ");
			// Parameters bind by position, so SFZJH comes last here because its placeholder is the
			// final one in the text, after the 29 SET placeholders.
			OleDbParameter[] parameters = {
					new OleDbParameter("@XM", OleDbType.VarChar,255),
					new OleDbParameter("@XB", OleDbType.VarChar,255),
					new OleDbParameter("@CSRQ", OleDbType.VarChar,255),
					new OleDbParameter("@MZ", OleDbType.VarChar,255),
					new OleDbParameter("@GJDQ", OleDbType.VarChar,255),
					new OleDbParameter("@ZZMM", OleDbType.VarChar,255),
					new OleDbParameter("@SFZJLX", OleDbType.VarChar,255),
					new OleDbParameter("@ZGXL", OleDbType.VarChar,255),
					new OleDbParameter("@HDZGXL", OleDbType.VarChar,255),
					new OleDbParameter("@ZGXW", OleDbType.VarChar,255),
					new OleDbParameter("@HDZGXW", OleDbType.VarChar,255),
					new OleDbParameter("@CJGZNY", OleDbType.VarChar,255),
					new OleDbParameter("@GWLB", OleDbType.VarChar,255),
					new OleDbParameter("@GWDJ", OleDbType.VarChar,255),
					new OleDbParameter("@XZZW", OleDbType.VarChar,255),
					new OleDbParameter("@SFZB", OleDbType.VarChar,255),
					new OleDbParameter("@QDHTQK", OleDbType.VarChar,255),
					new OleDbParameter("@YPJGZ", OleDbType.VarChar,255),
					new OleDbParameter("@WXYJ", OleDbType.VarChar,255),
					new OleDbParameter("@JSZGZZL", OleDbType.VarChar,255),
					new OleDbParameter("@PTHDJ", OleDbType.VarChar,255),
					new OleDbParameter("@CJQSNY", OleDbType.VarChar,255),
					new OleDbParameter("@ZYRKXD", OleDbType.VarChar,255),
					new OleDbParameter("@RJKC", OleDbType.VarChar,255),
					new OleDbParameter("@ZYJSZW", OleDbType.VarChar,255),
					new OleDbParameter("@SFQRZ", OleDbType.VarChar,255),
					new OleDbParameter("@JSPXQK", OleDbType.VarChar,255),
					new OleDbParameter("@MFSFS", OleDbType.VarChar,255),
					new OleDbParameter("@TGJS", OleDbType.VarChar,255),
					new OleDbParameter("@SFZJH", OleDbType.VarChar,255)};
			parameters[0].Value = model.XM;
			parameters[1].Value = model.XB;
			parameters[2].Value = model.CSRQ;
			parameters[3].Value = model.MZ;
			parameters[4].Value = model.GJDQ;
			parameters[5].Value = model.ZZMM;
			parameters[6].Value = model.SFZJLX;
			parameters[7].Value = model.ZGXL;
			parameters[8].Value = model.HDZGXL;
			parameters[9].Value = model.ZGXW;
			parameters[10].Value = model.HDZGXW;
			parameters[11].Value = model.CJGZNY;
			parameters[12].Value = model.GWLB;
			parameters[13].Value = model.GWDJ;
			parameters[14].Value = model.XZZW;
			parameters[15].Value = model.SFZB;
			parameters[16].Value = model.QDHTQK;
			parameters[17].Value = model.YPJGZ;
			parameters[18].Value = model.WXYJ;
			parameters[19].Value = model.JSZGZZL;
			parameters[20].Value = model.PTHDJ;
			parameters[21].Value = model.CJQSNY;
			parameters[22].Value = model.ZYRKXD;
			parameters[23].Value = model.RJKC;
			parameters[24].Value = model.ZYJSZW;
			parameters[25].Value = model.SFQRZ;
			parameters[26].Value = model.JSPXQK;
			parameters[27].Value = model.MFSFS;
			parameters[28].Value = model.TGJS;
			// Index 29 feeds the WHERE clause, matching the last placeholder.
			parameters[29].Value = model.SFZJH;

            int cmdresult;
            cmdresult = Oblaza.OleDbDAL.OleDbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            // False when no row has that SFZJH as well as on any error; if several rows share the
            // value, all of them are updated and the result is still true.
            if (cmdresult > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SFZJH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TeacherInfo ");
			strSql.Append(" where SFZJH=@SFZJH ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SFZJH", OleDbType.VarChar,255)			};
			parameters[0].Value = SFZJH;

            int cmdresult;
            cmdresult = Oblaza.OleDbDAL.OleDbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            // Removes every row with that SFZJH; true if at least one was removed, false if none
            // matched or the command failed.
            if (cmdresult > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Oblaza.Model.TeacherInfo GetModel(string SFZJH)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select XH,XM,XB,CSRQ,MZ,GJDQ,ZZMM,SFZJLX,SFZJH,ZGXL,HDZGXL,ZGXW,HDZGXW,CJGZNY,GWLB,GWDJ,XZZW,SFZB,QDHTQK,YPJGZ,WXYJ,JSZGZZL,PTHDJ,CJQSNY,ZYRKXD,RJKC,ZYJSZW,SFQRZ,JSPXQK,MFSFS,TGJS from TeacherInfo ");
			strSql.Append(" where SFZJH=@SFZJH ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SFZJH", OleDbType.VarChar,255)			};
			parameters[0].Value = SFZJH;

			// GetTable's return value is ignored and dt is read directly, so a query error that
			// leaves dt without rows gives the same null as no match.
			DataTable dt = new DataTable();
            Oblaza.OleDbDAL.OleDbHelper.GetTable(strSql.ToString(), dt, parameters);
			if(dt.Rows.Count>0)
			{
				// Only the first row is converted when several rows share the SFZJH.
				return DataRowToModel(dt.Rows[0]);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Oblaza.Model.TeacherInfo DataRowToModel(DataRow row)
		{
			// With a null row the method returns a new model with no properties set, so it never
			// returns null itself.
			Oblaza.Model.TeacherInfo model=new Oblaza.Model.TeacherInfo();
			if (row!=null)
			{
				// Indexing by name throws if the row lacks any of these columns, so the row must
				// come from a query that selects all of them. The null checks do not catch
				// database NULLs, which arrive as DBNull.Value; those pass and ToString turns them
				// into empty strings, so a NULL column becomes "" rather than null.
				if(row["XM"]!=null)
				{
					model.XM=row["XM"].ToString();
				}
				if(row["XB"]!=null)
				{
					model.XB=row["XB"].ToString();
				}
				if(row["CSRQ"]!=null)
				{
					model.CSRQ=row["CSRQ"].ToString();
				}
				if(row["MZ"]!=null)
				{
					model.MZ=row["MZ"].ToString();
				}
				if(row["GJDQ"]!=null)
				{
					model.GJDQ=row["GJDQ"].ToString();
				}
				if(row["ZZMM"]!=null)
				{
					model.ZZMM=row["ZZMM"].ToString();
				}
				if(row["SFZJLX"]!=null)
				{
					model.SFZJLX=row["SFZJLX"].ToString();
				}
				if(row["SFZJH"]!=null)
				{
					model.SFZJH=row["SFZJH"].ToString();
				}
				if(row["ZGXL"]!=null)
				{
					model.ZGXL=row["ZGXL"].ToString();
				}
				if(row["HDZGXL"]!=null)
				{
					model.HDZGXL=row["HDZGXL"].ToString();
				}
				if(row["ZGXW"]!=null)
				{
					model.ZGXW=row["ZGXW"].ToString();
				}
				if(row["HDZGXW"]!=null)
				{
					model.HDZGXW=row["HDZGXW"].ToString();
				}
				if(row["CJGZNY"]!=null)
				{
					model.CJGZNY=row["CJGZNY"].ToString();
				}
				if(row["GWLB"]!=null)
				{
					model.GWLB=row["GWLB"].ToString();
				}
				if(row["GWDJ"]!=null)
				{
					model.GWDJ=row["GWDJ"].ToString();
				}
				if(row["XZZW"]!=null)
				{
					model.XZZW=row["XZZW"].ToString();
				}
				if(row["SFZB"]!=null)
				{
					model.SFZB=row["SFZB"].ToString();
				}
				if(row["QDHTQK"]!=null)
				{
					model.QDHTQK=row["QDHTQK"].ToString();
				}
				if(row["YPJGZ"]!=null)
				{
					model.YPJGZ=row["YPJGZ"].ToString();
				}
				if(row["WXYJ"]!=null)
				{
					model.WXYJ=row["WXYJ"].ToString();
				}
				if(row["JSZGZZL"]!=null)
				{
					model.JSZGZZL=row["JSZGZZL"].ToString();
				}
				if(row["PTHDJ"]!=null)
				{
					model.PTHDJ=row["PTHDJ"].ToString();
				}
				if(row["CJQSNY"]!=null)
				{
					model.CJQSNY=row["CJQSNY"].ToString();
				}
				if(row["ZYRKXD"]!=null)
				{
					model.ZYRKXD=row["ZYRKXD"].ToString();
				}
				if(row["RJKC"]!=null)
				{
					model.RJKC=row["RJKC"].ToString();
				}
				if(row["ZYJSZW"]!=null)
				{
					model.ZYJSZW=row["ZYJSZW"].ToString();
				}
				if(row["SFQRZ"]!=null)
				{
					model.SFQRZ=row["SFQRZ"].ToString();
				}
				if(row["JSPXQK"]!=null)
				{
					model.JSPXQK=row["JSPXQK"].ToString();
				}
				if(row["MFSFS"]!=null)
				{
					model.MFSFS=row["MFSFS"].ToString();
				}
				if(row["TGJS"]!=null)
				{
					model.TGJS=row["TGJS"].ToString();
				}
			}
			// The returned model holds string copies of every mapped column, ready for Add or
			// Update, whose parameters take the same properties.
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetAllList()
		{
			StringBuilder strSql=new StringBuilder();
			// select * returns every column of the table, including XH, in the table's own order
			// rather than GetModel's explicit list.
			strSql.Append("select * from TeacherInfo");
			DataTable dt = new DataTable();
            // No parameters are passed, so the helper's params array is empty and nothing is
            // bound; the result is null if the query fails, otherwise dt filled with all rows.
            return Oblaza.OleDbDAL.OleDbHelper.GetTable(strSql.ToString(), dt);
		}
	
		#endregion  BasicMethod
	}
}
