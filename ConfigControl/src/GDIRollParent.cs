/*
 * Holds a selected position and a dictionary of defect lists keyed by a double; assigning
 * DefectDataList stores the dictionary and then passes it to the virtual GDIImage.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConfigControl
{
    public partial class GDIRollParent : UserControl
    {
        public GDIRollParent()
        {
            this.InitializeComponent();
        }

        private double _selectPosition = 0;

        public double SelectPosition
        {
            get { return _selectPosition; }
            set { _selectPosition = value; }
        }
        public Dictionary<double, List<DefectData>> _DefectDataList = new Dictionary<double, List<DefectData>>();
        public Dictionary<double, List<DefectData>> DefectDataList
        {
            set
            {
                _DefectDataList = value;
                // Runs after the field is set, so an override of GDIImage can also read
                // _DefectDataList.
                GDIImage(value);
            }
        }
        public virtual void GDIImage(Dictionary<double, List<DefectData>> list)
        {

        }
    }
}
