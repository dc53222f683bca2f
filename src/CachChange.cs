/*
 * Collects sets of integer identifiers as rows of a DataTable, and runs paired database update
 * calls for a cash record when a difference case applies. SaveData either builds a new
 * thirteen-column table or appends to one the caller passes back, so repeated calls gather one row
 * per call. CheckDiffrenceData picks a branch from cashKind, then cnPhase and, for kind "0",
 * State, and calls the DiffUpdate methods in a fixed order. Before each call the command,
 * connection and transaction variables are set back to null, so none of them is carried from one
 * call into the next.
 */
using System.Data;

using System.Data.SqlClient;
using MyDBTools;

namespace BIZ.Cash.DAT
{
    /// <summary>
    /// 現金異動BIZ
    /// </summary>
    public class CachChange
    {
        /// <summary>
        /// Holds no state; every working member is static, so an instance is never needed to use
        /// them.
        /// </summary>
        public CachChange()
        {


        }

        /// <summary>
        /// 新規データ作成
        /// </summary>
        /// <param name="acmYear"></param>
        /// <param name="acmNo"></param>
        /// <param name="acvNo"></param>
        /// <param name="acmNo1"></param>
        /// <param name="acvNo1"></param>
        /// <param name="acmNo2"></param>
        /// <param name="acvNo2"></param>
        /// <param name="acpPayYear"></param>
        /// <param name="acpPayNo"></param>
        /// <param name="acvSubNo"></param>
        /// <param name="acpPayNo1"></param>
        /// <param name="acvSubNo1"></param>
        /// <param name="acmNoPrv"></param>
        /// <param name="objDT"></param>
        /// <returns></returns>
        public static DataTable SaveData(int acmYear, int acmNo, int acvNo, int acmNo1, int acvNo1, int acmNo2,
                                                int acvNo2, int acpPayYear, int acpPayNo, int acvSubNo,
                                                int acpPayNo1, int acvSubNo1, int acmNoPrv, DataTable objDT = null)
        {
            // Always created, but thrown away when the caller supplies objDT.
            DataTable newDT = new DataTable();

            // Columns added by name only get the string data type, so each int is stored as text,
            // e.g. acmNo 5 becomes "5".
            if (objDT == null)
            {
                newDT.Columns.Add("acmYear");
                newDT.Columns.Add("acmNo");
                newDT.Columns.Add("acvNo");
                newDT.Columns.Add("acmNo1");
                newDT.Columns.Add("acvNo1");
                newDT.Columns.Add("acmNo2");
                newDT.Columns.Add("acvNo2");
                newDT.Columns.Add("acpPayYear");
                newDT.Columns.Add("acpPayNo");
                newDT.Columns.Add("acvSubNo");
                newDT.Columns.Add("acpPayNo1");
                newDT.Columns.Add("acvSubNo1");
                newDT.Columns.Add("acmNoPrv");
            }
            else
            {
                // The caller's table is reused and changed in place. It must already have all
                // thirteen column names, or the indexer assignments below throw ArgumentException.
                newDT = objDT;
            }

            // NewRow takes the table's schema but leaves the row detached until Rows.Add.
            DataRow dtRow = newDT.NewRow();

            dtRow["acmYear"] = acmYear;
            dtRow["acmNo"] = acmNo;
            dtRow["acvNo"] = acvNo;
            dtRow["acmNo1"] = acmNo1;
            dtRow["acvNo1"] = acvNo1;
            dtRow["acmNo2"] = acmNo2;
            dtRow["acvNo2"] = acvNo2;
            dtRow["acpPayYear"] = acpPayYear;
            dtRow["acpPayNo"] = acpPayNo;
            dtRow["acvSubNo"] = acvSubNo;
            dtRow["acpPayNo1"] = acpPayNo1;
            dtRow["acvSubNo1"] = acvSubNo1;
            dtRow["acmNoPrv"] = acmNoPrv;

            // Appends exactly one row; feeding the returned table back in as objDT builds up one
            // row per call.
            newDT.Rows.Add(dtRow);

            // When objDT was given, this is the same instance the caller passed, not a copy.
            return newDT;
        }

        /// <summary>
        /// 上長アラート
        /// </summary>
        /// <param name="cashKind">現金区分 0:自社 1:承認 2:外部 、3:頭金</param>
        /// <param name="csmYear">年度</param>
        /// <param name="csmNo">赤票番号</param>
        /// <param name="cnPhase">差異区分 ０：当日発生　１：期日経過</param>
        /// <param name="State">状態</param>
        public static void CheckDiffrenceData(string cashKind,
                                              int csmYear = 0,
                                              int csmNo = 0,
                                              string cnPhase = "",
                                              string State = null)
        {
            // Left unassigned here; each branch sets all three to null before passing them by ref.
            SqlCommand cmd;
            SqlConnection conn;
            SqlTransaction tran;

            // Matched as exact strings. Any value other than "0", "1" or "2", including null,
            // matches no case and the method does nothing. Omitted csmYear and csmNo are passed on
            // as 0.
            switch (cashKind)
            {
                case "0":       //自社
                    {

                        // For kind "0", phase "0" runs the pair unconditionally and phase "1" only
                        // when State is "edit"; any other phase does nothing.
                        if (cnPhase == "0")
                        {
                            //　埋合入金伝添データ作成
                            cmd = null;
                            conn = null;
                            tran = null;
                            // The insert runs before the delete in every branch; both get the same
                            // year, number and phase.
                            DB.Cash.DAT.DiffUpdate.InsertCashAddData(csmYear,
                                                                        csmNo,
                                                                        cnPhase,
                                                                        ref cmd, ref conn, ref tran);

                            //　埋合入金伝指示データ作成
                            cmd = null;
                            // Cleared again so whatever the first call set through its ref
                            // arguments is not handed to the second call.
                            conn = null;
                            tran = null;
                            DB.Cash.DAT.DiffUpdate.DeleteCashReduceData(csmYear,
                                                                        csmNo,
                                                                        cnPhase,
                                                                        ref cmd, ref conn, ref tran);


                        }
                        else if (cnPhase == "1")
                        {
                            // Ordinal, case-sensitive comparison; a null or "Edit" State skips
                            // both calls.
                            if (State == "edit")
                            {
                                //　埋合入金伝添データ作成
                                cmd = null;
                                conn = null;
                                tran = null;
                                DB.Cash.DAT.DiffUpdate.InsertCashAddData(csmYear,
                                                                            csmNo,
                                                                            cnPhase,
                                                                            ref cmd, ref conn, ref tran);

                                //　埋合入金伝指示データ作成
                                cmd = null;
                                conn = null;
                                tran = null;
                                DB.Cash.DAT.DiffUpdate.DeleteCashReduceData(csmYear,
                                                                            csmNo,
                                                                            cnPhase,
                                                                            ref cmd, ref conn, ref tran);

                            }
                        }

                        break;
                    }
                case "1":       //承認
                    {
                        // For kind "1", only phase "1" acts; phase "0" or "" leaves the data
                        // untouched.
                        if (cnPhase == "1")
                        {
                            //　埋合入金伝添データ作成
                            cmd = null;
                            conn = null;
                            tran = null;
                            // Same insert-then-delete pair as kind "0", with fresh null arguments.
                            DB.Cash.DAT.DiffUpdate.InsertCashAddData(csmYear,
                                                                        csmNo,
                                                                        cnPhase,
                                                                        ref cmd, ref conn, ref tran);

                            //　埋合入金伝指示データ作成
                            cmd = null;
                            conn = null;
                            tran = null;
                            DB.Cash.DAT.DiffUpdate.DeleteCashReduceData(csmYear,
                                                                        csmNo,
                                                                        cnPhase,
                                                                        ref cmd, ref conn, ref tran);
                        }


                        break;
                    }
                case "2":       //外部
                    {

                        // For kind "2", phase "1" runs four calls: the same pair as the other
                        // kinds, then the Cash1 pair.
                        if (cnPhase == "1")
                        {
                            //　埋合入金伝添データ作成
                            cmd = null;
                            conn = null;
                            tran = null;
                            DB.Cash.DAT.DiffUpdate.InsertCashAddData(csmYear,
                                                                        csmNo,
                                                                        cnPhase,
                                                                        ref cmd, ref conn, ref tran);

                            //　埋合入金伝指示データ作成
                            cmd = null;
                            conn = null;
                            tran = null;
                            DB.Cash.DAT.DiffUpdate.DeleteCashReduceData(csmYear,
                                                                        csmNo,
                                                                        cnPhase,
                                                                        ref cmd, ref conn, ref tran);

                            //　埋合入金伝添データ作成
                            cmd = null;
                            conn = null;
                            tran = null;
                            // The Cash1 insert starts only after both calls of the first pair have
                            // returned.
                            DB.Cash.DAT.DiffUpdate.InsertCash1AddData(csmYear,
                                                                        csmNo,
                                                                        cnPhase,
                                                                        ref cmd, ref conn, ref tran);

                            //　埋合入金伝指示データ作成
                            cmd = null;
                            conn = null;
                            tran = null;
                            // Last step of the sequence; its ref arguments are also reset, so it
                            // shares nothing with the earlier calls.
                            DB.Cash.DAT.DiffUpdate.DeleteCash1ReduceData(csmYear,
                                                                        csmNo,
                                                                        cnPhase,
                                                                        ref cmd, ref conn, ref tran);

                        }

                        // Each case block ends in break, so no branch runs into the next.
                        break;
                    }
            }
        }
    }
}
