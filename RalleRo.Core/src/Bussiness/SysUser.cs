using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;

namespace RalleRo.Core.Bussiness
{
    /// <summary>
    /// Represents a "SysUser" object.
    /// </summary>
    public class SysUser
    {
        /// <summary>
        /// User records pass straight through to the data-access object, with no checks in this
        /// layer.
        /// </summary>
        SysUserDao isysuserdao = new SysUserDao();//用户系统表对象

        public int CreateSysUser(SysUserInfo info)
        {
            return isysuserdao.CreateSysUser(info);
        }

        public void UpdateSysUser(SysUserInfo info)
        {
            isysuserdao.UpdateSysUser(info);
        }

        public void DeleteSysUser(int ID)
        {
            isysuserdao.DeleteSysUser(ID);
        }

        /// <summary>
        /// Looks the user up by login name (USER_NAME), while DeleteSysUser takes the numeric ID.
        /// </summary>
        public SysUserInfo GetSysUser(string UserName)
        {
            return isysuserdao.GetSysUser(UserName);
        }

        public System.Collections.Generic.IList<SysUserInfo> SearchSysUser(SearchSysUser search)
        {
            return isysuserdao.SearchSysUser(search);
        }
        /// <summary>
        /// Adds a column to the given table by name. This changes the schema, so it is not limited
        /// to user rows.
        /// </summary>
        public void AddColumn(string TableName, string ColumnName)
        {
            isysuserdao.AddColumn(TableName, ColumnName);
        }
    }
}
