/*
 * Registers a prescription for a sale: the header row, stamped with the current operator and time,
 * and one detail row per grid line, all in one transaction, with the details linked to the
 * header's rowid.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade.SqlHelper;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 处方登记的数据访问
    /// </summary>
    public static class PrescriptionFCD
    {
        /// <summary>
        /// 登记处方：在同一事务中写入处方（经办人为当前操作员）和每行药品的处方明细
        /// </summary>
        /// <param name="consumptionID">销售单号</param>
        /// <param name="patientName">患者姓名</param>
        /// <param name="sex">性别</param>
        /// <param name="age">年龄</param>
        /// <param name="doctor">医生</param>
        /// <param name="hospital">医院</param>
        /// <param name="lines">药品行（单元格 BarCode、Name、SellCount）</param>
        public static void Register(string consumptionID, string patientName, string sex, int age, string doctor, string hospital, DataGridView lines)
        {
            DbHelper.InTransaction(delegate
            {
                DbHelper.Execute("INSERT INTO Prescription (ConsumptionID, PatientName, Sex, Age, Doctor, Hospital, Worker, RegisterDate) VALUES (@cid, @patient, @sex, @age, @doctor, @hospital, @worker, @date)",
                    "@cid", consumptionID, "@patient", patientName, "@sex", sex, "@age", age, "@doctor", doctor, "@hospital", hospital,
                    "@worker", UserLogin.UserName, "@date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // last_insert_rowid is per connection, so it gives the header's ID only here,
                // where the transaction shares one connection; outside a transaction each call
                // would open a fresh connection.
                object prescriptionID = DbHelper.Scalar("SELECT last_insert_rowid()");
                // A null BarCode or SellCount cell, or SellCount text that doesn't parse as a
                // float, throws here and rolls back the header together with any details already
                // inserted.
                foreach (DataGridViewRow row in lines.Rows)
                {
                    DbHelper.Execute("INSERT INTO PrescriptionDetail (PrescriptionID, ItemID, Name, SellCount) VALUES (@pid, @item, @name, @count)",
                        "@pid", prescriptionID, "@item", row.Cells["BarCode"].Value.ToString(), "@name", row.Cells["Name"].Value,
                        "@count", float.Parse(row.Cells["SellCount"].Value.ToString()));
                }
            });
        }
    }
}
