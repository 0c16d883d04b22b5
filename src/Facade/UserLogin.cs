/*
 * Holds the logged-in operator in static fields shared by the whole program. Login fills them;
 * other facades read UserName for their Worker columns, and GetRights looks up rights by UserID.
 */
using System.Collections.Generic;
using System.Data;
using CalmeVik.GBMMS.Facade.SqlHelper;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 当前登录的操作员
    /// </summary>
    public static class UserLogin
    {
        /// <summary>
        /// 操作员编号
        /// </summary>
        public static int UserID;

        /// <summary>
        /// 操作员姓名
        /// </summary>
        public static string UserName;

        /// <summary>
        /// 校验登录名和密码，成功时记下当前操作员
        /// </summary>
        public static bool Login(string loginName, string password)
        {
            // The login name and password are bound as parameters and compared exactly as stored;
            // if several rows match, the first one is taken.
            DataTable dt = DbHelper.Query("SELECT ID, Name FROM Users WHERE LoginName = @name AND Password = @pwd", "@name", loginName, "@pwd", password);
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            // The fields change only on a successful login, so a failed attempt leaves any earlier
            // operator in place.
            UserID = System.Convert.ToInt32(dt.Rows[0]["ID"]);
            UserName = dt.Rows[0]["Name"].ToString();
            return true;
        }

        /// <summary>
        /// 当前操作员的权限名称
        /// </summary>
        public static List<string> GetRights()
        {
            List<string> rights = new List<string>();
            // Before any successful Login, UserID is 0, so the rights returned are whatever is
            // stored for user 0.
            foreach (DataRow row in DbHelper.Query("SELECT RightName FROM UserRight WHERE UserID = @id", "@id", UserID).Rows)
            {
                rights.Add(row["RightName"].ToString());
            }
            return rights;
        }

        /// <summary>
        /// 修改密码，原密码不对时返回 false
        /// </summary>
        public static bool ChangePassword(int userID, string oldPassword, string newPassword)
        {
            // The old password is part of the WHERE clause, so a wrong one updates no row and
            // returns false.
            return DbHelper.Execute("UPDATE Users SET Password = @new WHERE ID = @id AND Password = @old", "@new", newPassword, "@id", userID, "@old", oldPassword) > 0;
        }
    }
}
