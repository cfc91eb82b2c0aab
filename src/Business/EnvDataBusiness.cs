/*
 * Converts in both directions between the string settings in EnvData and the typed fields of
 * Status, using only static methods. Reading accepts only the known codes and leaves a Status
 * field unchanged when its key is missing or holds any other value. Writing always stores the
 * flags as "1" or "0", but writes FontSizeType and BaseMap only for the values it maps.
 */
using CellSelect.Datas;

namespace CellSelect.Business
{
    public class EnvDataBusiness
    {
        private EnvDataBusiness()
        {

        }
        /// <summary>
        /// UserEnvData から Status へ必要な値をコピーする
        /// </summary>
        /// <param name="userEnvData"></param>
        /// <param name="status"></param>
        public static void UserEnvDataToStatus(EnvData userEnvData, Status status)
        {
            // 文字サイズ
            if (userEnvData.ContainsKey("FontSizeType"))
            {
                // Codes are compared exactly, so "l" or " L" leaves FontSizeType as it was.
                if (userEnvData["FontSizeType"] == "L")
                {
                    status.FontSizeType = FontSizeType.Large;
                }
                else if (userEnvData["FontSizeType"] == "M")
                {
                    status.FontSizeType = FontSizeType.Middle;
                }
            }

            // 背景地図
            if (userEnvData.ContainsKey("BaseMap"))
            {
                // The codes are 0 for Shapefile, 1 for GsiMaps and 2 for OpenStreetMap, the same
                // mapping StatusToUserEnvData writes, so a saved value reads back as the same
                // type.
                if (userEnvData["BaseMap"] == "0")
                {
                    status.BaseMapType = BaseMapType.Shapefile;
                }
                else if (userEnvData["BaseMap"] == "1")
                {
                    status.BaseMapType = BaseMapType.GsiMaps;
                }
                else if (userEnvData["BaseMap"] == "2")
                {
                    status.BaseMapType = BaseMapType.OpenStreetMap;
                }
            }

            // 起動時にガイドを表示しない
            if (userEnvData.ContainsKey("AvoidStartupGuide"))
            {
                // Every flag below uses "1" for true and "0" for false, matching what
                // StatusToUserEnvData writes.
                if (userEnvData["AvoidStartupGuide"] == "0")
                {
                    status.IsAvoidStartupGuide = false;
                }
                else if (userEnvData["AvoidStartupGuide"] == "1")
                {
                    status.IsAvoidStartupGuide = true;
                }
            }

            // アップデートのコンファームを隠す
            if (userEnvData.ContainsKey("AvoidConfirmUpdate"))
            {
                if (userEnvData["AvoidConfirmUpdate"] == "0")
                {
                    status.IsAvoidConfirmUpdate = false;
                }
                else if (userEnvData["AvoidConfirmUpdate"] == "1")
                {
                    status.IsAvoidConfirmUpdate = true;
                }
            }

            // オフラインかどうか
            if (userEnvData.ContainsKey("OfflineMode"))
            {
                if (userEnvData["OfflineMode"] == "0")
                {
                    status.IsOfflineMode = false;
                }
                // Two separate ifs instead of else-if; a single value can match only one of them,
                // so the effect is the same.
                if (userEnvData["OfflineMode"] == "1")
                {
                    status.IsOfflineMode = true;
                }
            }

            // 経緯線の表示
            if (userEnvData.ContainsKey("VisibleLonLatLine"))
            {
                if (userEnvData["VisibleLonLatLine"] == "0")
                {
                    status.IsDrawLonLatLine = false;
                }
                if (userEnvData["VisibleLonLatLine"] == "1")
                {
                    status.IsDrawLonLatLine = true;
                }
            }

            // データエリアの表示
            if (userEnvData.ContainsKey("VisibleDataArea"))
            {
                if (userEnvData["VisibleDataArea"] == "0")
                {
                    status.AreaVisible = false;
                }
                if (userEnvData["VisibleDataArea"] == "1")
                {
                    status.AreaVisible = true;
                }
            }

            // 港名の表示
            if (userEnvData.ContainsKey("VisibleHarborName"))
            {
                if (userEnvData["VisibleHarborName"] == "0")
                {
                    status.IsDrawHarborInfo = false;
                }
                if (userEnvData["VisibleHarborName"] == "1")
                {
                    status.IsDrawHarborInfo = true;
                }
            }

            // データセット名の表示
            if (userEnvData.ContainsKey("VisibleDataSetName"))
            {
                if (userEnvData["VisibleDataSetName"] == "0")
                {
                    status.IsDrawCellInfo = false;
                }
                if (userEnvData["VisibleDataSetName"] == "1")
                {
                    status.IsDrawCellInfo = true;
                }
            }

            // 自動更新のオン・オフ
            if (userEnvData.ContainsKey("IsUpdating"))
            {
                if (userEnvData["IsUpdating"] == "0")
                {
                    status.IsUpdating = false;
                }
                if (userEnvData["IsUpdating"] == "1")
                {
                    status.IsUpdating = true;
                }
            }
        }

        /// <summary>
        /// Status から UserEnvData へ必要な値をコピーする
        /// </summary>
        /// <param name="userEnvData"></param>
        /// <param name="status"></param>
        public static void StatusToUserEnvData(EnvData userEnvData, Status status)
        {
            // FontSizeType
            if (status.FontSizeType == FontSizeType.Middle)
            {
                // A FontSizeType other than Middle or Large leaves any existing FontSizeType entry
                // untouched.
                userEnvData["FontSizeType"] = "M";
            }
            else if (status.FontSizeType == FontSizeType.Large)
            {
                userEnvData["FontSizeType"] = "L";
            }

            // 背景地図
            if (status.BaseMapType == BaseMapType.Shapefile)
            {
                // Likewise, a BaseMapType outside these three leaves any existing BaseMap entry
                // untouched.
                userEnvData["BaseMap"] = "0";
            }
            else if (status.BaseMapType == BaseMapType.GsiMaps)
            {
                userEnvData["BaseMap"] = "1";
            }
            else if (status.BaseMapType == BaseMapType.OpenStreetMap)
            {
                userEnvData["BaseMap"] = "2";
            }

            // ガイド
            userEnvData["AvoidStartupGuide"] = status.IsAvoidStartupGuide ? "1" : "0";

            // 更新コンファーム
            userEnvData["AvoidConfirmUpdate"] = status.IsAvoidConfirmUpdate ? "1" : "0";

            // オフラインモード
            userEnvData["OfflineMode"] = status.IsOfflineMode ? "1" : "0";

            // データエリアの表示
            userEnvData["VisibleDataArea"] = status.AreaVisible ? "1" : "0";

            // 経緯線の表示
            userEnvData["VisibleLonLatLine"] = status.IsDrawLonLatLine ? "1" : "0";

            // 港名の表示
            userEnvData["VisibleHarborName"] = status.IsDrawHarborInfo ? "1" : "0";

            // データセット名の表示
            userEnvData["VisibleDataSetName"] = status.IsDrawCellInfo ? "1" : "0";

            // 自動更新
            userEnvData["IsUpdating"] = status.IsUpdating ? "1" : "0";
        }
    }
}
