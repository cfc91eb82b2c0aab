/*
 * Runs the map search mode. Activating it turns on map cell selection and refreshes the cell list
 * and status, Restitute turns cell selection back on by itself, and ShowGuide opens the usage
 * guide over the panel's parent.
 */
using CellSelect.CellSelectUserControl;
using CellSelect.Business.Guide;

namespace CellSelect.Business.ModeSelect
{
    public class MapSearchBusiness : SearchPanelBusiness
    {
        public MapSearchBusiness(MainFormControlsBusiness business, SearchConditionPanel panel) : base(business, panel) { }

        public override void Activate()
        {
            base.Activate();

            _mainBusiness.SelectCellFunction.Activate();

            _mainBusiness.UpdateCellListView(false);
            _mainBusiness.UpdateCellStatus();
        }

        public override void Restitute()
        {
            _mainBusiness.SelectCellFunction.Activate();
        }

        public void ShowGuide()
        {
            new Guide.GuideMapSearchBusiness(_mainBusiness.Status, _panel.Parent).Run();
        }
    }
}
