/*
 * Lets the user switch a node between the Axis2, Axis3 and IO types, and reshapes the node's
 * parameter table to match. The constructor stores the node, the Load handler copies its current
 * type into the selector control, and Apply compares the selector with the node. If they differ
 * and the user confirms, the branch for the chosen type adds the parameter blocks that type uses
 * and removes the ones it doesn't. It then sets node.axis and closes with DialogResult.OK. Cancel
 * closes with DialogResult.Cancel; an unchanged selection or a declined prompt leaves both the
 * dialog and the node as they were.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmChangeType : Form
    {
        /// <summary>
        /// Node edited by Apply; it is set once in the constructor and read by both the Load and
        /// Apply handlers.
        /// </summary>
        clsNodeProperty node;

        /// <summary>
        /// The caller must pass a non-null node, because the Load handler reads node.axis without
        /// checking it.
        /// </summary>
        public frmChangeType(clsNodeProperty _node)
        {
            // Runs first so the selector control exists; the designer starts it at Axis2 until the
            // Load handler overwrites it.
            InitializeComponent();
            node = _node;
        }

        private void frmChangeType_Load(object sender, EventArgs e)
        {
            // The dialog opens showing the node's current type, and Apply depends on that to
            // detect "no change". Any value other than Axis3 or IO, Axis2 included, is shown as
            // Axis2.
            switch (node.axis)
            {
                case clsNodeProperty.axis_type.Axis3:
                    uctrlSelectAxis1.type = clsNodeProperty.axis_type.Axis3;
                    break;
                case clsNodeProperty.axis_type.IO:
                    uctrlSelectAxis1.type = clsNodeProperty.axis_type.IO;
                    break;
                default:
                    uctrlSelectAxis1.type = clsNodeProperty.axis_type.Axis2;
                    break;
            }

        }

        /// <summary>
        /// Closes without touching the node, so the caller sees Cancel and an unchanged node.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // If the selection equals the node's current type, nothing happens at all: no prompt,
            // no DialogResult, and the dialog stays open.
            if (uctrlSelectAxis1.type != node.axis)
            {
                String msg = "";

                // Only English is tested; every other language value gets the second message.
                if (Program.language == LANGUAGE.en)
                {
                    msg = "The property is reset when model of Controller is changed.";
                }
                else
                {
                    msg = "基板種別を変更します。\r\n一部プロパティ設定は初期化されますが、よろしいでしょうか？";
                }


                // The OK/Cancel answer decides whether any edit below happens.
                DialogResult result_dial = MessageBox.Show(msg,
                      "Question",
                      MessageBoxButtons.OKCancel,
                      MessageBoxIcon.Question);

                // Declining skips every edit and leaves the dialog open, so the user can pick
                // another type or press Cancel.
                if (result_dial == DialogResult.OK)
                {
                    // All table and type edits below are made through node_tmp, which is assigned
                    // from the node field.
                    clsNodeProperty node_tmp = this.node;

                    // Each branch works in whole blocks, with one key guarding each block. A block
                    // is added only when its guard key is absent and removed only when the guard
                    // key is present, so a block already present is not added a second time.
                    switch (uctrlSelectAxis1.type)
                    {
                        // Axis2 keeps none of the optional blocks. It drops both sensor-setting
                        // ranges, the MC block and the sixteen group-18 entries.
                        case clsNodeProperty.axis_type.Axis2:

                            // The guard key 02-84 stands for the ten-key block 02-84 to 02-93
                            // (Sensor Setting1 to 10). The block is removed key by key with no
                            // per-key check.
                            if (node_tmp.param.ContainsKey("02-84"))
                            {
                                node_tmp.param.Remove("02-84");
                                node_tmp.param.Remove("02-85");
                                node_tmp.param.Remove("02-86");
                                node_tmp.param.Remove("02-87");
                                node_tmp.param.Remove("02-88");
                                node_tmp.param.Remove("02-89");
                                node_tmp.param.Remove("02-90");
                                node_tmp.param.Remove("02-91");
                                node_tmp.param.Remove("02-92");
                                node_tmp.param.Remove("02-93");
                            }
                            // 02-94 guards the six keys 02-94 to 02-99 (Sensor Setting11 to 16),
                            // which only IO adds.
                            if (node_tmp.param.ContainsKey("02-94"))
                            {
                                node_tmp.param.Remove("02-94");
                                node_tmp.param.Remove("02-95");
                                node_tmp.param.Remove("02-96");
                                node_tmp.param.Remove("02-97");
                                node_tmp.param.Remove("02-98");
                                node_tmp.param.Remove("02-99");
                            }
                            // 03-41 guards the 42-key MC block. It holds 03-08, 03-28 and 03-48,
                            // then 03-41 to 03-47, the sixteen timing entries 04-41 to 04-56, and
                            // 05-41, 06-41/42, 07-41, 08-41/42, 09-41 to 09-44 and 30-51 to 30-56.
                            // This is the same set the Axis3 branch adds.
                            if (node_tmp.param.ContainsKey("03-41"))
                            {
                                node_tmp.param.Remove("03-08");
                                node_tmp.param.Remove("03-28");
                                node_tmp.param.Remove("03-48");

                                node_tmp.param.Remove("03-41");
                                node_tmp.param.Remove("03-42");
                                node_tmp.param.Remove("03-43");
                                node_tmp.param.Remove("03-44");
                                node_tmp.param.Remove("03-45");
                                node_tmp.param.Remove("03-46");
                                node_tmp.param.Remove("03-47");

                                node_tmp.param.Remove("04-41");
                                node_tmp.param.Remove("04-42");
                                node_tmp.param.Remove("04-43");
                                node_tmp.param.Remove("04-44");
                                node_tmp.param.Remove("04-45");
                                node_tmp.param.Remove("04-46");
                                node_tmp.param.Remove("04-47");
                                node_tmp.param.Remove("04-48");

                                node_tmp.param.Remove("04-49");
                                node_tmp.param.Remove("04-50");
                                node_tmp.param.Remove("04-51");
                                node_tmp.param.Remove("04-52");
                                node_tmp.param.Remove("04-53");
                                node_tmp.param.Remove("04-54");
                                node_tmp.param.Remove("04-55");
                                node_tmp.param.Remove("04-56");

                                node_tmp.param.Remove("05-41");

                                node_tmp.param.Remove("06-41");
                                node_tmp.param.Remove("06-42");

                                node_tmp.param.Remove("07-41");

                                node_tmp.param.Remove("08-41");
                                node_tmp.param.Remove("08-42");

                                node_tmp.param.Remove("09-41");
                                node_tmp.param.Remove("09-42");
                                node_tmp.param.Remove("09-43");
                                node_tmp.param.Remove("09-44");

                                node_tmp.param.Remove("30-51");
                                node_tmp.param.Remove("30-52");
                                node_tmp.param.Remove("30-53");
                                node_tmp.param.Remove("30-54");
                                node_tmp.param.Remove("30-55");
                                node_tmp.param.Remove("30-56");
                            }
                            if (node_tmp.param.ContainsKey("18-33"))
                            {
                                // index runs from 32 to 47 and each key uses index + 1, so this
                                // removes 18-33 through 18-48, sixteen keys in all.
                                for (int index = 32; index <= 47; index++)
                                {
                                    // ToString("00") pads the number to two digits, so index 32
                                    // gives "18-33" and index 47 gives "18-48".
                                    node_tmp.param.Remove("18-" + (index + 1).ToString("00"));
                                }
                            }

                            // The type changes only after the table edits are done, so the node
                            // returned with OK has a table that fits its type.
                            node_tmp.axis = clsNodeProperty.axis_type.Axis2;
                            break;
                        // Axis3 keeps Sensor Setting1 to 10, drops Sensor Setting11 to 16, and
                        // adds the MC block and the group-18 entries.
                        case clsNodeProperty.axis_type.Axis3:
                            // Ten sensor settings are added with the same last two arguments, 1
                            // and 0, for each one.
                            if (!node_tmp.param.ContainsKey("02-84"))
                            {
                                node_tmp.Add_Object(0x02, 84, "Sensor Setting1", 1, 0);
                                node_tmp.Add_Object(0x02, 85, "Sensor Setting2", 1, 0);
                                node_tmp.Add_Object(0x02, 86, "Sensor Setting3", 1, 0);
                                node_tmp.Add_Object(0x02, 87, "Sensor Setting4", 1, 0);
                                node_tmp.Add_Object(0x02, 88, "Sensor Setting5", 1, 0);
                                node_tmp.Add_Object(0x02, 89, "Sensor Setting6", 1, 0);
                                node_tmp.Add_Object(0x02, 90, "Sensor Setting7", 1, 0);
                                node_tmp.Add_Object(0x02, 91, "Sensor Setting8", 1, 0);
                                node_tmp.Add_Object(0x02, 92, "Sensor Setting9", 1, 0);
                                node_tmp.Add_Object(0x02, 93, "Sensor Setting10", 1, 0);
                            }
                            // Axis3 uses only the first ten sensor settings, so the six keys that
                            // only IO adds are removed.
                            if (node_tmp.param.ContainsKey("02-94"))
                            {
                                node_tmp.param.Remove("02-94");
                                node_tmp.param.Remove("02-95");
                                node_tmp.param.Remove("02-96");
                                node_tmp.param.Remove("02-97");
                                node_tmp.param.Remove("02-98");
                                node_tmp.param.Remove("02-99");
                            }

                            // The whole 42-key block is recreated with the fixed arguments below.
                            // Any values it held before were discarded when the node left Axis3,
                            // which is the reset the prompt warns about.
                            if (!node_tmp.param.ContainsKey("03-41"))
                            {
                                // 03-08 and 03-28 belong to this block and are removed together
                                // with it in the Axis2 and IO branches.
                                node_tmp.Add_Object(0x03, 08, "dummy MA", 1, 0);
                                node_tmp.Add_Object(0x03, 28, "dummy MB", 1, 0);
                                node_tmp.Add_Object(0x03, 41, "Motor Type MC", 1, 1);
                                node_tmp.Add_Object(0x03, 42, "Motor Direction MC", 1, 0);
                                node_tmp.Add_Object(0x03, 43, "Special Function MC", 1, 0);
                                node_tmp.Add_Object(0x03, 44, "Gearing MC", 1, 2);
                                node_tmp.Add_Object(0x03, 45, "Mechanical Brake MC", 1, 1);
                                node_tmp.Add_Object(0x03, 46, "Brake MC", 1, 0);
                                node_tmp.Add_Object(0x03, 47, "Motor Port Setting MC", 1, 0);
                                node_tmp.Add_Object(0x03, 48, "dummy MC", 1, 1);

                                // Sixteen timing entries follow: CW and CCW for Speed1 to 4, first
                                // acceleration (04-41 to 04-48), then deceleration (04-49 to
                                // 04-56). All of them use 2 and 0 as the last two arguments.
                                node_tmp.Add_Object(0x04, 41, "Acceleration Time MC(CW)-Speed1", 2, 0);
                                node_tmp.Add_Object(0x04, 42, "Acceleration Time MC(CW)-Speed2", 2, 0);
                                node_tmp.Add_Object(0x04, 43, "Acceleration Time MC(CW)-Speed3", 2, 0);
                                node_tmp.Add_Object(0x04, 44, "Acceleration Time MC(CW)-Speed4", 2, 0);
                                node_tmp.Add_Object(0x04, 45, "Acceleration Time MC(CCW)-Speed1", 2, 0);
                                node_tmp.Add_Object(0x04, 46, "Acceleration Time MC(CCW)-Speed2", 2, 0);
                                node_tmp.Add_Object(0x04, 47, "Acceleration Time MC(CCW)-Speed3", 2, 0);
                                node_tmp.Add_Object(0x04, 48, "Acceleration Time MC(CCW)-Speed4", 2, 0);

                                node_tmp.Add_Object(0x04, 49, "Deceleration Time MC(CW)-Speed1", 2, 0);
                                node_tmp.Add_Object(0x04, 50, "Deceleration Time MC(CW)-Speed2", 2, 0);
                                node_tmp.Add_Object(0x04, 51, "Deceleration Time MC(CW)-Speed3", 2, 0);
                                node_tmp.Add_Object(0x04, 52, "Deceleration Time MC(CW)-Speed4", 2, 0);
                                node_tmp.Add_Object(0x04, 53, "Deceleration Time MC(CCW)-Speed1", 2, 0);
                                node_tmp.Add_Object(0x04, 54, "Deceleration Time MC(CCW)-Speed2", 2, 0);
                                node_tmp.Add_Object(0x04, 55, "Deceleration Time MC(CCW)-Speed3", 2, 0);
                                node_tmp.Add_Object(0x04, 56, "Deceleration Time MC(CCW)-Speed4", 2, 0);

                                // From here the numbers are 41 or 42 in groups 05 to 09, and 51 to
                                // 56 in group 30. The Axis2 and IO branches remove exactly these
                                // numbers.
                                node_tmp.Add_Object(0x05, 41, "Motor Lock Timeout MC", 1, 0x01);

                                node_tmp.Add_Object(0x06, 41, "Servo Brake Current Limit MC", 1, 0x0A);
                                node_tmp.Add_Object(0x06, 42, "Servo Brake Current Default MC", 1, 0x0A);
                                node_tmp.Add_Object(0x07, 41, "Motor Current Limit MC", 1, 0x10);
                                node_tmp.Add_Object(0x08, 41, "PCB Thermal Alarm Set MC", 1, 0x0A);
                                node_tmp.Add_Object(0x08, 42, "PCB Thermal Alarm Clear Set MC", 1, 0x0A);
                                node_tmp.Add_Object(0x09, 41, "Motor RPM 1step MC", 2, 4967);
                                node_tmp.Add_Object(0x09, 42, "Motor RPM 2step MC", 2, 3311);
                                node_tmp.Add_Object(0x09, 43, "Motor RPM 3step MC", 2, 1656);
                                node_tmp.Add_Object(0x09, 44, "Motor RPM 4step MC", 2, 828);

                                // Group 30 is written in decimal here, unlike the hex group
                                // literals above; the removal lists refer to these entries as
                                // 30-51 to 30-56.
                                node_tmp.Add_Object(30, 51, "Gear C", 4, 1264);
                                node_tmp.Add_Object(30, 52, "Roller Diameter C", 4, 486);
                                node_tmp.Add_Object(30, 53, "Roller Speed1 MC", 2, 600);
                                node_tmp.Add_Object(30, 54, "Roller Speed2 MC", 2, 400);
                                node_tmp.Add_Object(30, 55, "Roller Speed3 MC", 2, 200);
                                node_tmp.Add_Object(30, 56, "Roller Speed4 MC", 2, 100);
                            }

                            // 18-33 guards the sixteen group-18 entries; they are added only if it
                            // is missing.
                            if (!node_tmp.param.ContainsKey("18-33"))
                            {
                                for (int index = 32; index <= 47; index++)
                                {
                                    // The entry number is index + 1 but the name uses index
                                    // itself. For example, index 32 adds number 33 named "PC32",
                                    // and index 47 adds number 48 named "PC47".
                                    node_tmp.Add_Object(18, index + 1, "PC" + index.ToString(), 2, 0);
                                }
                            }

                            // Set last, after the table holds every Axis3 block.
                            node_tmp.axis = clsNodeProperty.axis_type.Axis3;
                            break;
                        // IO keeps all sixteen sensor settings and drops the MC block and the
                        // group-18 entries.
                        case clsNodeProperty.axis_type.IO:
                            // The same ten-key block Axis3 adds, guarded by 02-84, so switching
                            // from Axis3 keeps the existing values.
                            if (!node_tmp.param.ContainsKey("02-84"))
                            {
                                node_tmp.Add_Object(0x02, 84, "Sensor Setting1", 1, 0);
                                node_tmp.Add_Object(0x02, 85, "Sensor Setting2", 1, 0);
                                node_tmp.Add_Object(0x02, 86, "Sensor Setting3", 1, 0);
                                node_tmp.Add_Object(0x02, 87, "Sensor Setting4", 1, 0);
                                node_tmp.Add_Object(0x02, 88, "Sensor Setting5", 1, 0);
                                node_tmp.Add_Object(0x02, 89, "Sensor Setting6", 1, 0);
                                node_tmp.Add_Object(0x02, 90, "Sensor Setting7", 1, 0);
                                node_tmp.Add_Object(0x02, 91, "Sensor Setting8", 1, 0);
                                node_tmp.Add_Object(0x02, 92, "Sensor Setting9", 1, 0);
                                node_tmp.Add_Object(0x02, 93, "Sensor Setting10", 1, 0);
                            }
                            // Only IO adds Sensor Setting11 to 16; both Axis2 and Axis3 remove
                            // them again.
                            if (!node_tmp.param.ContainsKey("02-94"))
                            {
                                node_tmp.Add_Object(0x02, 94, "Sensor Setting11", 1, 0);
                                node_tmp.Add_Object(0x02, 95, "Sensor Setting12", 1, 0);
                                node_tmp.Add_Object(0x02, 96, "Sensor Setting13", 1, 0);
                                node_tmp.Add_Object(0x02, 97, "Sensor Setting14", 1, 0);
                                node_tmp.Add_Object(0x02, 98, "Sensor Setting15", 1, 0);
                                node_tmp.Add_Object(0x02, 99, "Sensor Setting16", 1, 0);
                            }
                            // This is the same removal as the Axis2 branch, guarded by 03-41, plus
                            // the extra 09-51 to 09-56 keys below.
                            if (node_tmp.param.ContainsKey("03-41"))
                            {
                                node_tmp.param.Remove("03-08");
                                node_tmp.param.Remove("03-28");
                                node_tmp.param.Remove("03-48");

                                node_tmp.param.Remove("03-41");
                                node_tmp.param.Remove("03-42");
                                node_tmp.param.Remove("03-43");
                                node_tmp.param.Remove("03-44");
                                node_tmp.param.Remove("03-45");
                                node_tmp.param.Remove("03-46");
                                node_tmp.param.Remove("03-47");

                                node_tmp.param.Remove("04-41");
                                node_tmp.param.Remove("04-42");
                                node_tmp.param.Remove("04-43");
                                node_tmp.param.Remove("04-44");
                                node_tmp.param.Remove("04-45");
                                node_tmp.param.Remove("04-46");
                                node_tmp.param.Remove("04-47");
                                node_tmp.param.Remove("04-48");

                                node_tmp.param.Remove("04-49");
                                node_tmp.param.Remove("04-50");
                                node_tmp.param.Remove("04-51");
                                node_tmp.param.Remove("04-52");
                                node_tmp.param.Remove("04-53");
                                node_tmp.param.Remove("04-54");
                                node_tmp.param.Remove("04-55");
                                node_tmp.param.Remove("04-56");

                                node_tmp.param.Remove("05-41");

                                node_tmp.param.Remove("06-41");
                                node_tmp.param.Remove("06-42");

                                node_tmp.param.Remove("07-41");

                                node_tmp.param.Remove("08-41");
                                node_tmp.param.Remove("08-42");

                                node_tmp.param.Remove("09-41");
                                node_tmp.param.Remove("09-42");
                                node_tmp.param.Remove("09-43");
                                node_tmp.param.Remove("09-44");

                                // These six keys are removed only in the IO branch; no branch here
                                // adds them.
                                node_tmp.param.Remove("09-51");
                                node_tmp.param.Remove("09-52");
                                node_tmp.param.Remove("09-53");
                                node_tmp.param.Remove("09-54");
                                node_tmp.param.Remove("09-55");
                                node_tmp.param.Remove("09-56");

                                node_tmp.param.Remove("30-51");
                                node_tmp.param.Remove("30-52");
                                node_tmp.param.Remove("30-53");
                                node_tmp.param.Remove("30-54");
                                node_tmp.param.Remove("30-55");
                                node_tmp.param.Remove("30-56");
                            }
                            // These are the same sixteen keys, 18-33 to 18-48, that the Axis2
                            // branch removes.
                            if (node_tmp.param.ContainsKey("18-33"))
                            {
                                for (int index = 32; index <= 47; index++)
                                {
                                    node_tmp.param.Remove("18-" + (index + 1).ToString("00"));
                                }
                            }

                            // Set last, after the table holds only the blocks IO uses.
                            node_tmp.axis = clsNodeProperty.axis_type.IO;
                            break;
                    }

                    // OK is reached only after a confirmed type change, so a caller that checks
                    // for OK knows the node's table and type were both edited.
                    DialogResult = DialogResult.OK;
                    this.Close();

                }

            }
        }
    }


}
