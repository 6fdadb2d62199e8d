/*
 * Wraps the stored procedures for shopping orders: adding, deleting, changing the paid state,
 * looking orders up by order id, user id, paid flag, order number or login account, and counting a
 * user's orders. Each method pairs a typed SqlParameter array with a string array that holds the
 * values in the same order, then passes both to SqlHelper. Writes return the helper's bool, and
 * reads return a DataTable. No state is shared between calls, so the methods can be called in any
 * order.
 */
using System;
using System.Data.SqlClient;
using System.Data;

    public class OrderProvider
    {
        /// <summary>
        /// 添加一个订单
        /// </summary>
        /// <returns></returns>
        public static bool AddOrdre(Int64 userid, DateTime addDate,
            float totalprice, String orderintro,Boolean ispayed,String ordernumber,int scores)
        {
            // These seven parameters must stay in the same order as the value array below;
            // @totalprice is declared Real to match the float argument, and the text fields are
            // capped at 200 and 50 characters.
            SqlParameter[] param = new SqlParameter[]{
                                                             new SqlParameter("@userid",SqlDbType.BigInt),
                                                             
                                                              new SqlParameter("@adddate",SqlDbType.DateTime),
                                                               new SqlParameter("@totalprice",SqlDbType.Real),
                                                                new SqlParameter("@orderintro",SqlDbType.NVarChar,200),
                                                                 new SqlParameter("@ispayed",SqlDbType.Bit),
                                                                 new SqlParameter("@ordernumber",SqlDbType.NVarChar,50),
                                                                 new SqlParameter("@scores",SqlDbType.Int)
                                                      };
            // totalprice.ToString() and addDate.ToString() follow the current culture, so a price
            // of 12.5 becomes "12,5" under a culture that uses a comma as the decimal separator;
            // ispayed becomes "True" or "False".
            return SqlHelper.ExecuteNonQuery("Orders_Add", param,
                new string[] {userid.ToString(), addDate.ToString(),totalprice.ToString(),orderintro,
                    ispayed.ToString(),ordernumber,scores.ToString()
                });
        }
        /// <summary>
        /// 删除一个订单
        /// </summary>
        /// <param name="oid"></param>
        /// <returns></returns>
        public static bool DeleteOrder(int oid)
        {
            // Orders are identified here by an int oid, while the user ids elsewhere in this class
            // are Int64.
            SqlParameter[] param = new SqlParameter[]{
                                                             new SqlParameter("@oid",SqlDbType.Int)
                                                      };
            return SqlHelper.ExecuteNonQuery("Orders_Del",param,new string[] { oid.ToString() });
        }
        /// <summary>
        /// 获取单个订单
        /// </summary>
        /// <param name="oid"></param>
        /// <returns></returns>
        public static DataTable GetSingleOrder(int oid)
        {
            SqlParameter[] param = new SqlParameter[]
                                       {
                                           new SqlParameter("@oid",SqlDbType.Int)
                                       };
            // The result is a DataTable, not a single row, so callers pick the order out of its
            // rows.
            return SqlHelper.ExecuteDataSet("Orders_GetSingle", "getsingle", param, new string[] { oid.ToString() });
        }
        /// <summary>
        /// 获取所有订单
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllOrder()
        {
            // This takes no filter, so every order the procedure returns comes back in one table
            // with no paging.
            return SqlHelper.ExecuteDataSet("Orders_GetAll","getall");
        }
        /// <summary>
        /// 根据用户id获取订单
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static DataTable GetByUserID(Int64 userid)
        {
            SqlParameter[] param = new SqlParameter[]{
                                                       new SqlParameter("@userid",SqlDbType.BigInt)
                                                     };
            return SqlHelper.ExecuteDataSet("Orders_GetByUserID","getbyuser",param,new string[] { userid.ToString() });
        }
        /// <summary>
        /// 根据ID查询结果付款状态
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="ispay"></param>
        /// <returns></returns>
        public static DataTable GetByUserIDAndPay(Int64 userid, Boolean ispay)
        {
            SqlParameter[] param = new SqlParameter[]{
                                                       new SqlParameter("@userid",SqlDbType.BigInt),
                                                       new SqlParameter("@ispay",SqlDbType.Bit)
                                                     };
            // userid and ispay are listed in the same order as @userid and @ispay, and ispay is
            // sent as "True" or "False".
            return SqlHelper.ExecuteDataSet("Orders_GetByUserIDAndPay", "GetByUserIDAndPay", param, new string[] { userid.ToString(),ispay.ToString() });
        }
        /// <summary>
        /// 根据支付状态查询
        /// </summary>
        /// <param name="ispayed"></param>
        /// <returns></returns>
        public static DataTable GetByIsPayed(Boolean ispayed)
        {
            SqlParameter[] param = new SqlParameter[]{
                                          new SqlParameter("@ispayed",SqlDbType.Bit)
                                          };
            // Unlike GetByUserIDAndPay, this filters on the paid flag alone and does not narrow
            // the result to one user.
            return SqlHelper.ExecuteDataSet("Orders_GetByIsPayed","getbyispayed",param,new string[] { ispayed.ToString()});
        }
        /// <summary>
        /// 根据订单号查询
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static DataTable GetByOrderNum(string num)
        {
            SqlParameter[] param = new SqlParameter[]
                                       {
                                           new SqlParameter("@ordernumber",SqlDbType.NVarChar,50)
                                       };
            // The order number is passed as given, and the parameter is declared with a size of 50
            // characters, matching @ordernumber in AddOrdre.
            return SqlHelper.ExecuteDataSet("Orders_GetByOrderNum", "GetByOrderNum", param, new string[] { num });
        }
        /// <summary>
        /// 改变订单付款状态
        /// </summary>
        /// <param name="ispay"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static bool UpdateOrderState(bool ispay, string num)
        {
            // The flag comes first and the order number second, and the value array below follows
            // that order; the number is matched through @num.
            SqlParameter[] param = new SqlParameter[]
                                       {
                                           new SqlParameter("@ispay",SqlDbType.Bit),
                                           new SqlParameter("@num",SqlDbType.NVarChar,50)
                                       };
            // Returns the helper's bool; the order is chosen by its number, not by its oid.
            return SqlHelper.ExecuteNonQuery("Orders_UpdateOrderState", param, new string[] { ispay.ToString(), num }); 
        }
        /// <summary>
        /// 根据登陆帐号查询订单
        /// </summary>
        /// <param name="loginacc"></param>
        /// <returns></returns>
        public static DataTable GetByUserLoginAcc(string loginacc)
        {
            // The login account parameter is declared 15 characters long, which is shorter than
            // the other text parameters in this class.
            SqlParameter[] param = new SqlParameter[]{
                                                       new SqlParameter("@loginacc",SqlDbType.NVarChar,15)
                                                     };
            return SqlHelper.ExecuteDataSet("Orders_GetByUserLoginAcc","getbyacc",param,new string[] { loginacc });
        }
        /// <summary>
        /// 获取用户的总记录数
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static DataTable GetCountsOfUser(Int64 uid)
        {
            SqlParameter[] param = new SqlParameter[] {
                                                        new SqlParameter("@userid",SqlDbType.BigInt)
                                                      };
            // The count comes back inside a DataTable, so callers read the value from the table
            // instead of getting a number.
            return SqlHelper.ExecuteDataSet("Orders_GetCountsOfUser", "getcofu", param, new string[] { uid.ToString() });
        }
    }
