/*
 * Builds a map from warning kind to its detail messages. Rows from query WARS000001 are grouped by
 * WarningKind. When the POS option is available, device warnings are added under the key DVWR.
 * They come from the live OPOS manager if one exists, or else one message each for printer, line
 * display and cash drawer. A null reader gives null rather than an empty map.
 */
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 警告リスト取得オブジェクト
    /// </summary>
    public sealed class WarningDao : AbstractDaoBase
    {
        #region コンストラクタ

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private WarningDao()
            : base()
        {
        }

        /// <summary>
        /// インスタンスを生成し、SQLファイル、カタログファイルの初期化を行います。
        /// </summary>
        /// <returns>インスタンス</returns>
        public static WarningDao Create()
        {
            return new WarningDao();
        }
        #endregion

        #region 実装メソッド

        /// <summary>
        /// 該当するキーの警告リストを取得する
        /// </summary>
        /// <returns>警告リスト</returns>
        public Dictionary<string, IList<string>> GetWarningList()
        {
            Dictionary<string, IList<string>> result
                                = new Dictionary<string, IList<string>>();
                        
            // 初期化
            InitializeParameter();

            // クエリ取得
            IDataReader reader = GetReader("WARS000001");

			// 取得結果をリストに返却
			if (reader == null)
			{
				return null;
			}

            while (reader.Read())
            {
                string key = GetString(reader, "WarningKind");
                string val = GetString(reader, "DetailMessage");

                // Rows are grouped by WarningKind; within a kind, messages keep their read order
                // and duplicates are kept.
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new List<string>());
                }

                result[key].Add(val);
            }

            reader.Close();

            // POS機器
            if (ResourceManager.Option.IsPosAvailable())
            {
                IList<string> messageList;

                // マネージャがインスタンス化されている場合
                if (ResourceManager.OPOSManager != null)
                {
                    messageList = ResourceManager.OPOSManager.GetWarningList();
                }
                else
                {
                    // With no manager, one message per device type is added, so this list holds
                    // three entries and is always added under DVWR.
                    messageList = new List<string>();

                    messageList.Add(AbstractOPOSManagerBase.GetWarningMessage(DeviceType.Printer));
                    messageList.Add(AbstractOPOSManagerBase.GetWarningMessage(DeviceType.LineDisplay));
                    messageList.Add(AbstractOPOSManagerBase.GetWarningMessage(DeviceType.CashDrawer));
                }
            
                // An empty device list adds nothing; Dictionary.Add throws if the query already
                // produced a DVWR key.
                if (messageList.Count > 0) result.Add("DVWR", messageList);
            }

            return result;
        }
        #endregion
    }
}
