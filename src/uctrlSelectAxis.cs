/*
 * Shows three radio buttons for 2-axis, 3-axis or IO and reads or sets the selection as one
 * clsNodeProperty.axis_type value through the type property.
 */
using System.Windows.Forms;

namespace LDProgrammer
{
	public partial class uctrlSelectAxis : UserControl
	{
		public uctrlSelectAxis()
		{
			InitializeComponent();
		}

		#region Property

		public clsNodeProperty.axis_type type
		{
			get
			{
				if (radioButton3AXIS.Checked == true) return clsNodeProperty.axis_type.Axis3;
				if (radioButtonIO.Checked == true) return clsNodeProperty.axis_type.IO;
				// Axis2 is the fallback, so it is also returned when no button is checked yet.
				return clsNodeProperty.axis_type.Axis2;
			}
			set
			{
				// Any value other than Axis3 or IO selects the 2Axis button.
				if (value == clsNodeProperty.axis_type.Axis3) radioButton3AXIS.Checked = true;
				else if (value == clsNodeProperty.axis_type.IO) radioButtonIO.Checked = true;
				else radioButton2AXIS.Checked = true;
			}
		}
		#endregion
	}
}
