/*
 * Connects the cart panel to the shared application state held by MainFormControlsBusiness: Status
 * (cart, current and selected cell names, license info, mode) and Storage (titles, prices, packs,
 * countries, tax). UpdatePanelView rebuilds _cellListAtCartListView from Status and then fills the
 * cell grid, the order breakdown and the contract period combo. Prices come from
 * CellPriceBusiness. A special pack is charged once at its set price instead of per cell.
 * CreateEstimationData reads the filled panel back into comma-joined text lines. Export checks the
 * cart, asks for a file and writes it through FileExportBusiness as XML or Excel, depending on the
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DotSpatial.Data;
using CellSelect.CellSelectUserControl;
using CellSelect.Util;
using CellSelect.Constants;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Business.Guide;

namespace CellSelect.Business
{
    /// <summary>
    /// Owns no cart data of its own: every change goes to _mainBusiness.Status, and the panel is
    /// redrawn from there.
    /// </summary>
    public class CartPanelBusiness
    {
        public CartPanel Panel { get { return this._panel; } }

        #region protected member
        protected CartPanel _panel;
        protected MainFormControlsBusiness _mainBusiness;
        /// <summary>
        /// Cart cells as last built by createCartCellList, sorted by CellName. updateCellListView,
        /// getChildCellList and CreateEstimationData read this snapshot, so they show the cart as
        /// of the last UpdatePanelView.
        /// </summary>
        protected IList<DisplayCellBase> _cellListAtCartListView = new List<DisplayCellBase>();

        protected CellPriceBusiness _priceBusiness;
        #endregion

        #region public method
        /// <summary>
        /// Registers this object with the panel through SetBusiness. In User mode the institution
        /// checkbox is hidden. The price helper is built over the same Status and Storage objects
        /// that the main business uses.
        /// </summary>
        public CartPanelBusiness(MainFormControlsBusiness mainBusiness, CartPanel panel)
        {
            _mainBusiness = mainBusiness;
            _panel = panel;
            _priceBusiness = new CellPriceBusiness(_mainBusiness.Status, _mainBusiness.Storage);
            panel.SetBusiness(this);
            if (this._mainBusiness.Status.AppMode == AppMode.User)
            {
                panel.institutionCheckBox.Visible = false;
            }
        }

        public void BackToCellSelect()
        {
            _mainBusiness.QuitCartMode();
        }

        /// <summary>
        /// Enters the cart view with no current or selected cells, then rebuilds the list and
        /// breakdown.
        /// </summary>
        public void Activate()
        {
            var status = _mainBusiness.Status;
            status.CurrentCellList.Clear();
            status.SelectedCellList.Clear();
            UpdatePanelView();
        }

        /// <summary>
        /// The snapshot must be rebuilt before updateCellListView, which only reads
        /// _cellListAtCartListView.
        /// </summary>
        public void UpdatePanelView()
        {
            _cellListAtCartListView = this.createCartCellList();
            this.updateCellListView();

            UpdateContractPeriodCombo();
        }

        public void DispOutputButton(AppMode mode)
        {
            this._panel.DispOutputButton(mode);
        }

        /// <summary>
        /// Hands the panel a separate List&lt;int&gt; holding the contract spans from
        /// Storage.CellPriceSpanList, in their stored order.
        /// </summary>
        public void InitControl()
        {
            List<int> priceSpanList = new List<int>();
            foreach (var span in _mainBusiness.Storage.CellPriceSpanList)
            {
                priceSpanList.Add(span);
            }
            _panel.InitControl(priceSpanList);
        }

        /// <summary>
        /// Removes each selected name from the cart. Names that are not in the cart are skipped.
        /// The selection is then emptied and the main business updates cell status before the panel
        /// is redrawn.
        /// </summary>
        public void RemoveCartCell()
        {
            var status = _mainBusiness.Status;
            status.CurrentCellList.Clear();
            foreach (string cellName in status.SelectedCellList)
            {
                if (status.CartCellList.Contains(cellName))
                {
                    status.CartCellList.Remove(cellName);
                }
            }
            status.SelectedCellList.Clear();
            this._mainBusiness.UpdateCellStatus();
            UpdatePanelView();
        }

        /// <summary>
        /// The map moves only to the first name. An empty list updates the current cells without
        /// moving the map.
        /// </summary>
        public void ChangeCurrentCell(IList<string> cellNameList)
        {
            _mainBusiness.ChangeCurrentCells(cellNameList);
            if (cellNameList.Any()) {
                this._mainBusiness.MoveSelectedCellPosition(cellNameList.First());
            }
        }

        public void ClearCurrentCell()
        {
            this._mainBusiness.ClearCurrentCell();
        }

        /// <summary>
        /// Column 1 of each grid row holds DataSetName, because updateCellListView writes rows as
        /// (checkbox, name, title, price).
        /// </summary>
        public void ChangeSelect(IList<int> checkedIndexList)
        {
            IList<string> selectedCellList = new List<string>();
            foreach (var index in checkedIndexList)
            {
                // The indices are grid row positions, which differ from _cellListAtCartListView
                // once the user sorts the grid by a column header, so the name is read from the row.
                selectedCellList.Add((string)this._panel.cellListInTheCartDataGridView.Rows[index].Cells[1].Value);
            }
            this._mainBusiness.ChangeSelectedCells(selectedCellList);
        }
        #endregion

        #region private method
        // CartPanelのセル一覧と発注内訳を更新する
        private void updateCellListView()
        {
            // Makes one pass over the snapshot to fill the cell grid, the Japan level breakdown
            // and per-country totals. After that it adds pack and unit prices for cells that have
            // no individual price.
            var status = _mainBusiness.Status;
            var storage = _mainBusiness.Storage;
            var rows = new List<object[]>();
            // The array is indexed directly by item.Level, so levels 1–6 land on their own rows. A
            // Level outside 0–6 throws IndexOutOfRangeException.
            var cellInfo = new[]
            {
                // レベルを添字に使うための0番目のダミー
                new OrderCellInfo() { Label = "dummy", Count = 0, TotalPrice = 0},
                new OrderCellInfo() { Label = CommonStrings.CellLevel1, Count = 0, TotalPrice = 0},
                new OrderCellInfo() { Label = CommonStrings.CellLevel2, Count = 0, TotalPrice = 0},
                new OrderCellInfo() { Label = CommonStrings.CellLevel3, Count = 0, TotalPrice = 0},
                new OrderCellInfo() { Label = CommonStrings.CellLevel4, Count = 0, TotalPrice = 0},
                new OrderCellInfo() { Label = CommonStrings.CellLevel5, Count = 0, TotalPrice = 0},
                new OrderCellInfo() { Label = CommonStrings.CellLevel6, Count = 0, TotalPrice = 0},
            };
            // Totals keyed by country code. An entry is created the first time a cart cell of that
            // country appears.
            var orderList = new Dictionary<string, OrderCellInfo>();
            // Cells for which GetCellPrice returned null. After the loop they are charged either
            // as part of a complete pack or at the country unit price.
            var priceNilCellList = new List<DisplayCellBase>();
            foreach (var item in _cellListAtCartListView)
            {
                var selected = false;
                var cellTitle = storage.TitleDictionary.ContainsKey(item.DataSetName) ? storage.TitleDictionary[item.DataSetName].GetTitle() : "";
                var price = _priceBusiness.GetCellPrice(item);
                var cellPrice = string.Empty;
                // For example, a price of 12345 shows as "12,345". A missing price shows as a dash
                // and adds 0 for now.
                if (price != null)
                {
                    cellPrice = price.Value.ToString("#,0");
                }
                else
                {
                    cellPrice = @"－";
                    priceNilCellList.Add(item);
                }

                rows.Add(new object[] { selected, item.DataSetName, cellTitle, cellPrice });

                if (!orderList.ContainsKey(item.Country))
                {
                    orderList.Add(item.Country, new OrderCellInfo());
                    orderList[item.Country].Label = item.Country;
                }
                // Counts add GetCellCount, not 1 per row.
                var cellCount = item.GetCellCount();
                orderList[item.Country].Count += cellCount;
                orderList[item.Country].TotalPrice += price ?? 0;

                // Only Japanese cells feed the level breakdown. Foreign cells appear only in
                // orderList.
                if (item.Country == "JP")
                {
                    cellInfo[item.Level].Count += cellCount;
                    cellInfo[item.Level].TotalPrice += price ?? 0;
                }
            }
            _panel.UpdateCellList(rows);
            // A Special pack qualifies when the number of priceless cart cells named in it equals
            // the length of its name list. Its country must also have a price entry. The fee is
            // the first price entry with SetPriceFlag 1, taken at the position of the current
            // contract period in CellPriceSpanList. For example, 3 listed names and 3 matching
            // priceless cells add one pack fee instead of three unit prices. The matched cells are
            // then removed from priceNilCellList, even when no set price entry exists.
            foreach (var cellPack in storage.CellPackDictionary.Values.Where(i => i.CellType == CellType.Special)){
                if (priceNilCellList.Where(i => cellPack.InnerDatasetNameList.Contains(i.CellName)).Count() == cellPack.InnerDatasetNameList.Count && storage.CellPriceDictionary.ContainsKey(cellPack.Country)){
                    var cellPrice = storage.CellPriceDictionary[cellPack.Country].CellPriceList.FirstOrDefault(i => i.SetPriceFlag == 1);
                    if (cellPrice != null) {
                        var fee = cellPrice.CellPrices[storage.CellPriceSpanList.IndexOf(status.LicenseInfo.ContractPeriod)];
                        orderList[cellPack.Country].TotalPrice += fee;
                    }
                    priceNilCellList = priceNilCellList.Where(i => !cellPack.InnerDatasetNameList.Contains(i.CellName)).ToList();
                }
            }
            // Priceless cells that were not absorbed by a pack are each charged their country's
            // unit price.
            foreach (var cell in priceNilCellList)
            {
                orderList[cell.Country].TotalPrice += this._priceBusiness.GetCellPriceForOrderCellInfo(cell.Country);
            }
            // The Japan unit price is shown unchanged on every level row.
            var priceForJP = _priceBusiness.GetCellPriceForOrderCellInfo("JP");

            // rows is reused for the breakdown grid. The loop starts at 1 to skip the dummy entry,
            // giving six rows for levels 1 to 6.
            rows.Clear();
            for (int i = 1; i < cellInfo.Length; i++)
            {
                var cellItem = cellInfo[i];
                rows.Add(new object[] {
                    cellItem.Label,
                    cellItem.Count,
                    priceForJP,
                    cellItem.TotalPrice
                });
            }
            _panel.UpdateOrderCellInfo(rows, orderList);
        }

        /// <summary>
        /// The cells are sorted by CellName with the default string comparer, then kept only if
        /// their name is in CartCellList. Cart names with no entry in CellDict are dropped.
        /// </summary>
        private IList<DisplayCellBase> createCartCellList()
        {
            var status = this._mainBusiness.Status;
            return status.CellDict.Values.OrderBy(cell => cell.CellName).Where(e => status.CartCellList.Contains(e.CellName)).ToList();
        }

        /// <summary>
        /// Copies the named cell's extent into a new Extent and asks the main business to move the
        /// map there. The name must be a key in CellDict.
        /// </summary>
        private void MoveSelectedCellPosition(String dataSetName)
        {
            double minX = 0;
            double minY = 0;
            double maxX = 0;
            double maxY = 0;

            // セルの表示画面に移動する
            Extent ext = _mainBusiness.Status.CellDict[dataSetName].GetExtent();
            minX = ext.MinX;
            minY = ext.MinY;
            maxX = ext.MaxX;
            maxY = ext.MaxY;

            Extent extent = new Extent();
            extent.MinX = minX;
            extent.MinY = minY;
            extent.MaxX = maxX;
            extent.MaxY = maxY;
            this._mainBusiness.MoveMap(extent);
        }

        /// <summary>
        /// Only writes the shared Status. UpdateLicenseInfo also re-prices the view.
        /// </summary>
        public void SetLicenseInfo(string licenseID, bool education, int contractPeriod)
        {
            _mainBusiness.Status.LicenseInfo.LicenseID = licenseID;
            _mainBusiness.Status.LicenseInfo.Education = education;
            _mainBusiness.Status.LicenseInfo.ContractPeriod = contractPeriod;
        }

        /// <summary>
        /// FileExportBusiness returns an empty string on success. Any other message is shown as an
        /// error, and the result is false.
        /// </summary>
        public bool ExportOrder(string fileName)
        {
            FileExportBusiness business = new FileExportBusiness(_mainBusiness);
            string message = business.ExportOrder(fileName);
            if(message != string.Empty)
            {
                MessageBoxUtil.ShowError(message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same contract as ExportOrder, using the cell-select export.
        /// </summary>
        public bool ExportCellSelect(String fileName)
        {
            FileExportBusiness business = new FileExportBusiness(_mainBusiness);
            string message = business.ExportCellSelect(fileName);
            if(message != string.Empty)
            {
                MessageBoxUtil.ShowError(message);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// セル選択カート内のセルを一つのリストに格納して取得する
        /// （重複を削除したもの）
        /// </summary>
        /// <returns>すべてのセル名</returns>
        private List<string> getChildCellList()
        {
            List<string> names = new List<string>();
            foreach( var item in this._cellListAtCartListView )
            {
                names.AddRange(item.GetDataSetNameForOrder());
            }
            // Distinct keeps the first occurrence of each name in snapshot order.
            return names.Select(l=>l).Distinct().ToList();
        }

#region 発注情報
        /// <summary>
        /// User mode opens the user variant of the guide. Either form is modal and owned by the
        /// panel's parent.
        /// </summary>
        public void OrderGuideOpen(string filePath)
        {
            if (_mainBusiness.Status.AppMode == AppMode.User) {
                var orderGuideForm = new OrderGuideForUserForm(_mainBusiness.Status, _mainBusiness.Storage, filePath);
                orderGuideForm.ShowDialog(_panel.Parent);
            } else {
                var orderGuideForm = new OrderGuideForm(_mainBusiness.Status, _mainBusiness.Storage, filePath);
                orderGuideForm.ShowDialog(_panel.Parent);
            }
        }

        /// <summary>
        /// Re-prices the existing snapshot without rebuilding it. Pack fees change with the
        /// contract period because it selects the price column.
        /// </summary>
        public void UpdateLicenseInfo(string licenseId, bool education, int span)
        {
            this.SetLicenseInfo(licenseId, education, span);
            this.updateCellListView();
        }

        /// <summary>
        /// Returns the panel's license ID text, or an empty string when the text is null or empty.
        /// </summary>
        public string GetLicenseIdForMainForm()
        {
            if (!string.IsNullOrEmpty(_panel.licenseIdTextBox.Text))
            {
                return _panel.licenseIdTextBox.Text;
            }
            return string.Empty;
        }

        /// <summary>
        /// For example, an empty ID with Excel gives "CellSelect_" plus the yyMMdd date and ".xls".
        /// File types other than Xml and Excel get no extension.
        /// </summary>
        public string CreateCellSelectFileName(string licenseID, OutputCellSelectFileType fileType)
        {
            if (string.IsNullOrEmpty(licenseID)) {
                licenseID = "CellSelect";
            }
            var fileName = licenseID + "_" + DateTime.Today.ToString("yyMMdd");
            if (fileType == OutputCellSelectFileType.Xml) {
                fileName += ".xml";
            }
            else if (fileType == OutputCellSelectFileType.Excel) {
                fileName += ".xls";
            }
            return fileName;
        }
            

        /// <summary>
        /// Rows follow the Storage.CountryList order. They include only countries present in the
        /// dictionary, labelled in English or Japanese according to IsEnglishMode. The JP row gets
        /// an empty sixth column.
        /// </summary>
        public IList<string[]> CreateOrderInfoViewData(Dictionary<string, OrderCellInfo> orderInfoData)
        {
            var result = new List<string[]>();

            foreach (var data in _mainBusiness.Storage.CountryList)
            {
                if (orderInfoData.ContainsKey(data.CountryNameShort))
                {
                    var item = orderInfoData[data.CountryNameShort];
                    var cellInfo = new string[]
                    {
                        _mainBusiness.Status.IsEnglishMode ? data.CountryNameEnglish : data.CountryNameJapanese,
                        item.Count.ToString("#,0"), 
                        CommonStrings.Cell,
                        item.TotalPrice.ToString("#,0"), 
                        CommonStrings.CurrencyUnit 
                    };
                    if (data.CountryNameShort == "JP")
                    {
                        var jpInfo = cellInfo.ToList();
                        jpInfo.Add(string.Empty);
                        cellInfo = jpInfo.ToArray();
                    }
                    result.Add(cellInfo);
                }
            }

            // The totals sum every dictionary entry, including any key that does not match a
            // CountryList entry.
            var totalCount = orderInfoData.Values.Select(i => i.Count).Sum();
            var totalPrice = orderInfoData.Values.Select(i => i.TotalPrice).Sum();
            // A total row is added only when two or more countries are present. The tax-included
            // row is always added, and shows 0 for an empty dictionary.
            if (orderInfoData.Count >= 2)
            {
                var cellInfo = new string[]
                {
                    CartPanelStrings.Total,
                    totalCount.ToString("#,0"), 
                    CommonStrings.Cell,
                    totalPrice.ToString("#,0"), 
                    CommonStrings.CurrencyUnit 
                };
                result.Add(cellInfo);
            }
            var taxIncludedInfo = new string[]
            {
                "(" + CartPanelStrings.TaxIncluded,
                string.Empty, 
                string.Empty,
                this.includeTax(totalPrice).ToString("#,0"), 
                CommonStrings.CurrencyUnit + ")"
            };
            result.Add(taxIncludedInfo);

            return result;
        }

        public void ChangeFontSize(int fontSize)
        {
            this._panel.ChangeFontSize(fontSize);
        }

        /// <summary>
        /// Rebuilds the view first so that the grids read below match the current cart. Prices are
        /// written as quoted fields, because "#,0" formatting inserts commas that would otherwise
        /// split the comma-joined line.
        /// </summary>
        public IList<string> CreateEstimationData()
        {
            // カート表示の更新
            this.UpdatePanelView();

            var storage = this._mainBusiness.Storage;
            var status = this._mainBusiness.Status;

            List<string> ret = new List<string>();
            ret.Add(CommonStrings.EstimationContent);
            ret.Add(CommonStrings.EstimationContentTitle);

            // 発注セル内訳部分
            var cellInfoControl = this._panel.orderCellBreakDownDataGridView;
            int totalCount = 0;
            int totalPrice = 0;
            // Reads count (column 1), unit price (column 2) and total (column 3) for each level
            // row of the breakdown grid, and keeps running sums of count and total.
            for (int i = 0; i < CellSelectConstants.CELL_LEVEL_MAX; ++i)
            {
                totalCount += int.Parse(cellInfoControl[1, i].Value.ToString());
                totalPrice += int.Parse(cellInfoControl[3, i].Value.ToString());
                ret.Add(this.toString(StringUtil.GetCellLevel(i + 1),
                    cellInfoControl[1, i].Value.ToString().Replace(",", ""),
                    cellInfoControl[2, i].Value.ToString().Replace(",", ""),
                    "\"\\" + string.Format("{0:#,0}", cellInfoControl[3, i].Value)+ "\""));
            }
            // Based on the Japan level totals only. Foreign prices are added to totalPrice later
            // for the Sum line.
            int includeTaxPrice = includeTax(totalPrice);
            ret.Add(this.toString(CommonStrings.Total, totalCount.ToString(), "\"---\"", "\"\\" + totalPrice.ToString("#,0") + "\"",
                "\"(" + CartPanelStrings.TaxIncluded + " \\" + includeTaxPrice.ToString("#,0") + ")\""));
            ret.Add(string.Empty);

            // 発注セル内訳部分の外国部分
            var foreginCellProPanel = this._panel.orderCellInfoBottomPanel;
            // Scans every row of the bottom panel except the last one. A row is used when its
            // first control is a Label whose text matches a non-JP country name in either
            // language. That row's price label, with commas removed, is added to totalPrice.
            var foreignCountryList = storage.CountryList.Where(i => i.CountryNameShort != "JP");
            for (int i = 0; i < foreginCellProPanel.RowCount - 1; ++i)
            {
                if (foreginCellProPanel.GetControlFromPosition(0, i) is Label)
                {
                    var label = (foreginCellProPanel.GetControlFromPosition(0, i) as Label).Text;
                    if (foreignCountryList.Any(x => (x.CountryNameJapanese == label || x.CountryNameEnglish == label)))
                    {
                        totalPrice += int.Parse((foreginCellProPanel.GetControlFromPosition(3, i) as Label).Text.Replace(",", ""));
                        ret.Add(this.toString(label, (foreginCellProPanel.GetControlFromPosition(1, i) as Label).Text, string.Empty,
                            "\"\\" + (foreginCellProPanel.GetControlFromPosition(3, i) as Label).Text + "\""));
                    }
                }
            }

            // Adds a blank separator only when no foreign line was written after the earlier
            // blank.
            if (ret.Last() != string.Empty)
            {
                ret.Add(string.Empty);
            }
            // 合計をこのタイミングで算出する
            ret.Add(this.toString(CommonStrings.Sum, string.Empty, string.Empty, "\"\\" + totalPrice.ToString("#,0") + "\"",
               "\"(" + CartPanelStrings.TaxIncluded + " \\" + this.includeTax(totalPrice).ToString("#,0") + ")\""));

            //詳細部分
            var countryLevelCellList = new Dictionary<string, IList<string>>();
            foreach(var country in storage.CountryList)
            {
                countryLevelCellList[country.CountryNameShort] = new List<string>();
            }
            var cartCellList = this._cellListAtCartListView;
            // パック料金で発注するセル
            var setCellMaster = storage.CellPackDictionary.Values.Where(i => i.CellType == CellType.Special);
            // Cart cells named in any Special pack. This query is deferred and is re-evaluated
            // each time it is enumerated.
            var setCellList = cartCellList.Where(i => setCellMaster.Any(x => x.InnerDatasetNameList.Contains(i.CellName)));
            // Each pack is paired with its cart members. A complete pack (member count equals list
            // length) puts the pack fee on its first member's line and leaves the other members'
            // price fields empty.
            foreach(var pack in setCellMaster.ToDictionary(i => i, i => setCellList.Where(x => i.InnerDatasetNameList.Contains(x.CellName)).ToList())) {
                var packMaster = pack.Key;
                var packList = pack.Value;
                // 今回の発注に含まれるパック対象
                if (packMaster.InnerDatasetNameList.Count == packList.Count() ){
                    var cellPrice = storage.CellPriceDictionary[packMaster.Country].CellPriceList.FirstOrDefault(i=> i.SetPriceFlag == 1);
                    int totalPackPrice = 0;
                    if (cellPrice != null)
                    {
                        totalPackPrice = cellPrice.CellPrices[storage.CellPriceSpanList.IndexOf(status.LicenseInfo.ContractPeriod)];
                    }

                    var firstCell = packList.First();
                    countryLevelCellList[packMaster.Country].Add(this.toString(firstCell.DataSetName, string.Empty, StringUtil.GetCellLevel(firstCell.Level), "\"\\" + totalPackPrice.ToString("#,0") + "\""));
                    for (int i=1; i< packList.Count(); ++i)
                    {
                        countryLevelCellList[packMaster.Country].Add(this.toString(packList[i].DataSetName, string.Empty, StringUtil.GetCellLevel(packList[i].Level), string.Empty));
                    }
                }
                else
                {
                    // パックが揃っていないセルは単価で計上する
                    var priceUnit = _priceBusiness.GetCellPriceForOrderCellInfo(packMaster.Country);
                    foreach(var cell in packList)
                    {
                        countryLevelCellList[packMaster.Country].Add(this.toString(cell.DataSetName, string.Empty, StringUtil.GetCellLevel(cell.Level), "\"\\" + priceUnit.ToString("#,0") + "\""));
                    }
                }
            }
            // パック対象外
            var normalCellList = cartCellList.Except(setCellList).ToList();
            foreach (var cell in normalCellList)
            {
                int price = 0;
                string cellTitle = string.Empty;
                string cellLevel = CommonStrings.CellPack;
                var cellPrice = _priceBusiness.GetCellPrice(cell);
                price = cellPrice != null ? cellPrice.Value : 0;
                if (!(cell is DisplayPackCell))
                {
                    cellTitle = "\"" + storage.TitleDictionary[cell.DataSetName].GetTitle() + "\"";
                    cellLevel = StringUtil.GetCellLevel(cell.Level);
                }
                countryLevelCellList[cell.Country].Add(this.toString(cell.DataSetName, cellTitle, cellLevel, "\"\\" + price.ToString("#,0") + "\""));
            }

            ret.Add(string.Empty);
            ret.Add(CommonStrings.BreakdownDetails);
            ret.Add(CommonStrings.BreakdownDetailsTitle);
            // Lines are emitted in CountryList order, sorted within each country by the whole line
            // text, so the leading DataSetName decides the order.
            foreach(var country in storage.CountryList)
            {
                foreach(var line in countryLevelCellList[country.CountryNameShort].OrderBy(i=>i))
                {
                    ret.Add(line);
                }
            }

            return ret;
        }

        /// <summary>
        /// Truncates toward zero. With Tax 10, 999 becomes 999 × 1.1 = 1098.9, which is stored as
        /// 1098.
        /// </summary>
        private int includeTax(int amount) {
            return (int)(amount * (double)(1f + this._mainBusiness.Storage.Tax / 100f));
        }
        /// <summary>
        /// Joins fields with commas and does no escaping, so callers quote any field that may
        /// contain commas.
        /// </summary>
        private string toString(params string[] data)
        {
            return string.Join(",", data);
        }

        /// <summary>
        /// The period can be edited only while Status.ExpirationDate equals DateTime.MinValue.
        /// </summary>
        public void UpdateContractPeriodCombo()
        {
            var status = _mainBusiness.Status;
            _panel.contractPeriodOfOrderComboBox.Text = status.LicenseInfo.ContractPeriod.ToString();
            _panel.contractPeriodOfOrderComboBox.Enabled = status.ExpirationDate == DateTime.MinValue;
        }

        public void ClearLicenseId()
        {
            _panel.licenseIdTextBox.Clear();
        }

        /// <summary>
        /// Runs the cart guide against the shared Status, with the panel's parent as owner.
        /// </summary>
        public void ShowGuide()
        {
            new GuideCartBusiness(_mainBusiness.Status, this._panel.Parent).Run();
        }

        #endregion//発注情報

        #region エクスポート
        /// <summary>
        /// The checks run in order: empty cart, panel validation, then, in User or forced
        /// cell-select mode, a notice about foreign cells. Export continues only if at least one JP
        /// cell is in the cart. Order info is copied into Status before the file name is built, so
        /// the name uses the panel's license ID.
        /// </summary>
        public void Export(bool isFileMenu, bool isDisplayGuide, bool forceCellSelect = false)
        {
            var status = this._mainBusiness.Status;

            if (!status.CartCellList.Any())
            {
                MessageBoxUtil.ShowWarning(CartPanelStrings.MsgCartCountError);
                return;
            }

            if (!_panel.ValidateOrderInfo(isFileMenu))
            {
                return;
            }

            if (forceCellSelect || status.AppMode == AppMode.User)
            {
                if (status.CartCellList.Where(e => status.CellDict[e].Country != "JP").Any())
                {
                    MessageBoxUtil.Show(CartPanelStrings.MsgCartInForeignCell);
                }
                if (status.CartCellList.Where(e => status.CellDict[e].Country == "JP").FirstOrDefault() == null)
                {
                    return;
                }
            }

            _panel.SetOrderInfoToStatus();

            // The dialog is released on every path, the early returns included.
            using (var dialog = new SaveFileDialog())
            {
                // XML is the default. User mode or forceCellSelect switches the filter and the
                // extension to Excel.
                var outputFileType = OutputCellSelectFileType.Xml;
                dialog.Filter = CommonStrings.FilterXml;
                if (forceCellSelect || status.AppMode == AppMode.User) {
                    outputFileType = OutputCellSelectFileType.Excel;
                    dialog.Filter = CommonStrings.FilterCellSelectExcel;
                }
                dialog.FileName = this.CreateCellSelectFileName(status.LicenseInfo.LicenseID, outputFileType);
                // The dialog opens in the user's personal documents folder, and RestoreDirectory
                // puts the working directory back afterwards.
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (forceCellSelect || status.AppMode == AppMode.User) {
                    if (!ExportCellSelect(dialog.FileName)) {
                        return;
                    }
                }
                else {
                    if (!ExportOrder(dialog.FileName)) {
                        return;
                    }
                }
                // Reached only after a successful write. The guide is opened with the written
                // file's path; otherwise a finished message names the file.
                if (isDisplayGuide)
                {
                    OrderGuideOpen(dialog.FileName);
                }
                else
                {
                    MessageBoxUtil.Show(string.Format(CommonStrings.MsgExportFinished, CommonStrings.CellSelectFile, dialog.FileName));
                }         
            }
        }
        #endregion
    }
}
#endregion
