namespace LDProgrammer
{
    partial class frmFirmwareUpdate
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirmwareUpdate));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_color3_comment = new System.Windows.Forms.Label();
            this.label_color1 = new System.Windows.Forms.Label();
            this.label_color2_comment = new System.Windows.Forms.Label();
            this.label_color3 = new System.Windows.Forms.Label();
            this.label_color1_comment = new System.Windows.Forms.Label();
            this.label_color2 = new System.Windows.Forms.Label();
            this.label254 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label256 = new System.Windows.Forms.Label();
            this.label224 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBox_iplist = new System.Windows.Forms.ComboBox();
            this.label255 = new System.Windows.Forms.Label();
            this.label223 = new System.Windows.Forms.Label();
            this.label191 = new System.Windows.Forms.Label();
            this.label159 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label222 = new System.Windows.Forms.Label();
            this.label190 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label253 = new System.Windows.Forms.Label();
            this.label221 = new System.Windows.Forms.Label();
            this.label189 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label252 = new System.Windows.Forms.Label();
            this.label220 = new System.Windows.Forms.Label();
            this.label188 = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label251 = new System.Windows.Forms.Label();
            this.label219 = new System.Windows.Forms.Label();
            this.label187 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label250 = new System.Windows.Forms.Label();
            this.label218 = new System.Windows.Forms.Label();
            this.label186 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label249 = new System.Windows.Forms.Label();
            this.label217 = new System.Windows.Forms.Label();
            this.label185 = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label248 = new System.Windows.Forms.Label();
            this.label216 = new System.Windows.Forms.Label();
            this.label184 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label247 = new System.Windows.Forms.Label();
            this.label215 = new System.Windows.Forms.Label();
            this.label183 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label246 = new System.Windows.Forms.Label();
            this.label214 = new System.Windows.Forms.Label();
            this.label182 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label245 = new System.Windows.Forms.Label();
            this.label213 = new System.Windows.Forms.Label();
            this.label181 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label244 = new System.Windows.Forms.Label();
            this.label212 = new System.Windows.Forms.Label();
            this.label180 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label243 = new System.Windows.Forms.Label();
            this.label211 = new System.Windows.Forms.Label();
            this.label179 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label242 = new System.Windows.Forms.Label();
            this.label210 = new System.Windows.Forms.Label();
            this.label178 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label241 = new System.Windows.Forms.Label();
            this.label209 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label240 = new System.Windows.Forms.Label();
            this.label208 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label239 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.label175 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label238 = new System.Windows.Forms.Label();
            this.label206 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label237 = new System.Windows.Forms.Label();
            this.label205 = new System.Windows.Forms.Label();
            this.label173 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label236 = new System.Windows.Forms.Label();
            this.label204 = new System.Windows.Forms.Label();
            this.label172 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label235 = new System.Windows.Forms.Label();
            this.label203 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label234 = new System.Windows.Forms.Label();
            this.label202 = new System.Windows.Forms.Label();
            this.label170 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label233 = new System.Windows.Forms.Label();
            this.label201 = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label232 = new System.Windows.Forms.Label();
            this.label200 = new System.Windows.Forms.Label();
            this.label168 = new System.Windows.Forms.Label();
            this.label136 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label231 = new System.Windows.Forms.Label();
            this.label199 = new System.Windows.Forms.Label();
            this.label167 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label230 = new System.Windows.Forms.Label();
            this.label198 = new System.Windows.Forms.Label();
            this.label166 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label229 = new System.Windows.Forms.Label();
            this.label197 = new System.Windows.Forms.Label();
            this.label165 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label228 = new System.Windows.Forms.Label();
            this.label196 = new System.Windows.Forms.Label();
            this.label164 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label227 = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.label163 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label226 = new System.Windows.Forms.Label();
            this.label194 = new System.Windows.Forms.Label();
            this.label162 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label225 = new System.Windows.Forms.Label();
            this.label193 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbox_GatewayIpAddress = new System.Windows.Forms.ComboBox();
            this.btn_Discovery = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_nxp_uppdate = new System.Windows.Forms.Button();
            this.button_nxp_file = new System.Windows.Forms.Button();
            this.textBox_nxp = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_r8_file = new System.Windows.Forms.Button();
            this.button_r8_update = new System.Windows.Forms.Button();
            this.textBox_r8 = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button_eb1_file = new System.Windows.Forms.Button();
            this.button_eb1_update = new System.Windows.Forms.Button();
            this.textBox_eb1 = new System.Windows.Forms.TextBox();
            this.rbtn_nxp = new System.Windows.Forms.RadioButton();
            this.rbtn_r8c = new System.Windows.Forms.RadioButton();
            this.rbtn_eb1 = new System.Windows.Forms.RadioButton();
            this.timer_status_update = new System.Windows.Forms.Timer(this.components);
            this.timer_discovery = new System.Windows.Forms.Timer(this.components);
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxAll);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.label254);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label256);
            this.groupBox2.Controls.Add(this.label224);
            this.groupBox2.Controls.Add(this.label192);
            this.groupBox2.Controls.Add(this.label160);
            this.groupBox2.Controls.Add(this.label128);
            this.groupBox2.Controls.Add(this.label96);
            this.groupBox2.Controls.Add(this.label64);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.comboBox_iplist);
            this.groupBox2.Controls.Add(this.label255);
            this.groupBox2.Controls.Add(this.label223);
            this.groupBox2.Controls.Add(this.label191);
            this.groupBox2.Controls.Add(this.label159);
            this.groupBox2.Controls.Add(this.label127);
            this.groupBox2.Controls.Add(this.label95);
            this.groupBox2.Controls.Add(this.label63);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label222);
            this.groupBox2.Controls.Add(this.label190);
            this.groupBox2.Controls.Add(this.label158);
            this.groupBox2.Controls.Add(this.label126);
            this.groupBox2.Controls.Add(this.label94);
            this.groupBox2.Controls.Add(this.label62);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label253);
            this.groupBox2.Controls.Add(this.label221);
            this.groupBox2.Controls.Add(this.label189);
            this.groupBox2.Controls.Add(this.label157);
            this.groupBox2.Controls.Add(this.label125);
            this.groupBox2.Controls.Add(this.label93);
            this.groupBox2.Controls.Add(this.label61);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label252);
            this.groupBox2.Controls.Add(this.label220);
            this.groupBox2.Controls.Add(this.label188);
            this.groupBox2.Controls.Add(this.label156);
            this.groupBox2.Controls.Add(this.label124);
            this.groupBox2.Controls.Add(this.label92);
            this.groupBox2.Controls.Add(this.label60);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label251);
            this.groupBox2.Controls.Add(this.label219);
            this.groupBox2.Controls.Add(this.label187);
            this.groupBox2.Controls.Add(this.label155);
            this.groupBox2.Controls.Add(this.label123);
            this.groupBox2.Controls.Add(this.label91);
            this.groupBox2.Controls.Add(this.label59);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label250);
            this.groupBox2.Controls.Add(this.label218);
            this.groupBox2.Controls.Add(this.label186);
            this.groupBox2.Controls.Add(this.label154);
            this.groupBox2.Controls.Add(this.label122);
            this.groupBox2.Controls.Add(this.label90);
            this.groupBox2.Controls.Add(this.label58);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label249);
            this.groupBox2.Controls.Add(this.label217);
            this.groupBox2.Controls.Add(this.label185);
            this.groupBox2.Controls.Add(this.label153);
            this.groupBox2.Controls.Add(this.label121);
            this.groupBox2.Controls.Add(this.label89);
            this.groupBox2.Controls.Add(this.label57);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label248);
            this.groupBox2.Controls.Add(this.label216);
            this.groupBox2.Controls.Add(this.label184);
            this.groupBox2.Controls.Add(this.label152);
            this.groupBox2.Controls.Add(this.label120);
            this.groupBox2.Controls.Add(this.label88);
            this.groupBox2.Controls.Add(this.label56);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label247);
            this.groupBox2.Controls.Add(this.label215);
            this.groupBox2.Controls.Add(this.label183);
            this.groupBox2.Controls.Add(this.label151);
            this.groupBox2.Controls.Add(this.label119);
            this.groupBox2.Controls.Add(this.label87);
            this.groupBox2.Controls.Add(this.label55);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label246);
            this.groupBox2.Controls.Add(this.label214);
            this.groupBox2.Controls.Add(this.label182);
            this.groupBox2.Controls.Add(this.label150);
            this.groupBox2.Controls.Add(this.label118);
            this.groupBox2.Controls.Add(this.label86);
            this.groupBox2.Controls.Add(this.label54);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label245);
            this.groupBox2.Controls.Add(this.label213);
            this.groupBox2.Controls.Add(this.label181);
            this.groupBox2.Controls.Add(this.label149);
            this.groupBox2.Controls.Add(this.label117);
            this.groupBox2.Controls.Add(this.label85);
            this.groupBox2.Controls.Add(this.label53);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label244);
            this.groupBox2.Controls.Add(this.label212);
            this.groupBox2.Controls.Add(this.label180);
            this.groupBox2.Controls.Add(this.label148);
            this.groupBox2.Controls.Add(this.label116);
            this.groupBox2.Controls.Add(this.label84);
            this.groupBox2.Controls.Add(this.label52);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label243);
            this.groupBox2.Controls.Add(this.label211);
            this.groupBox2.Controls.Add(this.label179);
            this.groupBox2.Controls.Add(this.label147);
            this.groupBox2.Controls.Add(this.label115);
            this.groupBox2.Controls.Add(this.label83);
            this.groupBox2.Controls.Add(this.label51);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label242);
            this.groupBox2.Controls.Add(this.label210);
            this.groupBox2.Controls.Add(this.label178);
            this.groupBox2.Controls.Add(this.label146);
            this.groupBox2.Controls.Add(this.label114);
            this.groupBox2.Controls.Add(this.label82);
            this.groupBox2.Controls.Add(this.label50);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label241);
            this.groupBox2.Controls.Add(this.label209);
            this.groupBox2.Controls.Add(this.label177);
            this.groupBox2.Controls.Add(this.label145);
            this.groupBox2.Controls.Add(this.label113);
            this.groupBox2.Controls.Add(this.label81);
            this.groupBox2.Controls.Add(this.label49);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label240);
            this.groupBox2.Controls.Add(this.label208);
            this.groupBox2.Controls.Add(this.label176);
            this.groupBox2.Controls.Add(this.label144);
            this.groupBox2.Controls.Add(this.label112);
            this.groupBox2.Controls.Add(this.label80);
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label239);
            this.groupBox2.Controls.Add(this.label207);
            this.groupBox2.Controls.Add(this.label175);
            this.groupBox2.Controls.Add(this.label143);
            this.groupBox2.Controls.Add(this.label111);
            this.groupBox2.Controls.Add(this.label79);
            this.groupBox2.Controls.Add(this.label47);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label238);
            this.groupBox2.Controls.Add(this.label206);
            this.groupBox2.Controls.Add(this.label174);
            this.groupBox2.Controls.Add(this.label142);
            this.groupBox2.Controls.Add(this.label110);
            this.groupBox2.Controls.Add(this.label78);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label237);
            this.groupBox2.Controls.Add(this.label205);
            this.groupBox2.Controls.Add(this.label173);
            this.groupBox2.Controls.Add(this.label141);
            this.groupBox2.Controls.Add(this.label109);
            this.groupBox2.Controls.Add(this.label77);
            this.groupBox2.Controls.Add(this.label45);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label236);
            this.groupBox2.Controls.Add(this.label204);
            this.groupBox2.Controls.Add(this.label172);
            this.groupBox2.Controls.Add(this.label140);
            this.groupBox2.Controls.Add(this.label108);
            this.groupBox2.Controls.Add(this.label76);
            this.groupBox2.Controls.Add(this.label44);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label235);
            this.groupBox2.Controls.Add(this.label203);
            this.groupBox2.Controls.Add(this.label171);
            this.groupBox2.Controls.Add(this.label139);
            this.groupBox2.Controls.Add(this.label107);
            this.groupBox2.Controls.Add(this.label75);
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label234);
            this.groupBox2.Controls.Add(this.label202);
            this.groupBox2.Controls.Add(this.label170);
            this.groupBox2.Controls.Add(this.label138);
            this.groupBox2.Controls.Add(this.label106);
            this.groupBox2.Controls.Add(this.label74);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label233);
            this.groupBox2.Controls.Add(this.label201);
            this.groupBox2.Controls.Add(this.label169);
            this.groupBox2.Controls.Add(this.label137);
            this.groupBox2.Controls.Add(this.label105);
            this.groupBox2.Controls.Add(this.label73);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label232);
            this.groupBox2.Controls.Add(this.label200);
            this.groupBox2.Controls.Add(this.label168);
            this.groupBox2.Controls.Add(this.label136);
            this.groupBox2.Controls.Add(this.label104);
            this.groupBox2.Controls.Add(this.label72);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label231);
            this.groupBox2.Controls.Add(this.label199);
            this.groupBox2.Controls.Add(this.label167);
            this.groupBox2.Controls.Add(this.label135);
            this.groupBox2.Controls.Add(this.label103);
            this.groupBox2.Controls.Add(this.label71);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label230);
            this.groupBox2.Controls.Add(this.label198);
            this.groupBox2.Controls.Add(this.label166);
            this.groupBox2.Controls.Add(this.label134);
            this.groupBox2.Controls.Add(this.label102);
            this.groupBox2.Controls.Add(this.label70);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label229);
            this.groupBox2.Controls.Add(this.label197);
            this.groupBox2.Controls.Add(this.label165);
            this.groupBox2.Controls.Add(this.label133);
            this.groupBox2.Controls.Add(this.label101);
            this.groupBox2.Controls.Add(this.label69);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label228);
            this.groupBox2.Controls.Add(this.label196);
            this.groupBox2.Controls.Add(this.label164);
            this.groupBox2.Controls.Add(this.label132);
            this.groupBox2.Controls.Add(this.label100);
            this.groupBox2.Controls.Add(this.label68);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label227);
            this.groupBox2.Controls.Add(this.label195);
            this.groupBox2.Controls.Add(this.label163);
            this.groupBox2.Controls.Add(this.label131);
            this.groupBox2.Controls.Add(this.label99);
            this.groupBox2.Controls.Add(this.label67);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label226);
            this.groupBox2.Controls.Add(this.label194);
            this.groupBox2.Controls.Add(this.label162);
            this.groupBox2.Controls.Add(this.label130);
            this.groupBox2.Controls.Add(this.label98);
            this.groupBox2.Controls.Add(this.label66);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label225);
            this.groupBox2.Controls.Add(this.label193);
            this.groupBox2.Controls.Add(this.label161);
            this.groupBox2.Controls.Add(this.label129);
            this.groupBox2.Controls.Add(this.label97);
            this.groupBox2.Controls.Add(this.label65);
            this.groupBox2.Controls.Add(this.label33);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBoxAll
            // 
            resources.ApplyResources(this.checkBoxAll, "checkBoxAll");
            this.checkBoxAll.Checked = true;
            this.checkBoxAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_color3_comment);
            this.panel1.Controls.Add(this.label_color1);
            this.panel1.Controls.Add(this.label_color2_comment);
            this.panel1.Controls.Add(this.label_color3);
            this.panel1.Controls.Add(this.label_color1_comment);
            this.panel1.Controls.Add(this.label_color2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_color3_comment
            // 
            resources.ApplyResources(this.label_color3_comment, "label_color3_comment");
            this.label_color3_comment.Name = "label_color3_comment";
            // 
            // label_color1
            // 
            this.label_color1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label_color1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_color1, "label_color1");
            this.label_color1.Name = "label_color1";
            // 
            // label_color2_comment
            // 
            resources.ApplyResources(this.label_color2_comment, "label_color2_comment");
            this.label_color2_comment.Name = "label_color2_comment";
            // 
            // label_color3
            // 
            this.label_color3.BackColor = System.Drawing.Color.DarkGray;
            this.label_color3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_color3, "label_color3");
            this.label_color3.Name = "label_color3";
            // 
            // label_color1_comment
            // 
            resources.ApplyResources(this.label_color1_comment, "label_color1_comment");
            this.label_color1_comment.Name = "label_color1_comment";
            // 
            // label_color2
            // 
            this.label_color2.BackColor = System.Drawing.SystemColors.Window;
            this.label_color2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_color2, "label_color2");
            this.label_color2.Name = "label_color2";
            // 
            // label254
            // 
            this.label254.BackColor = System.Drawing.Color.DarkGray;
            this.label254.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label254, "label254");
            this.label254.Name = "label254";
            this.label254.Click += new System.EventHandler(this.label254_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label256
            // 
            this.label256.BackColor = System.Drawing.Color.DarkGray;
            this.label256.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label256, "label256");
            this.label256.Name = "label256";
            this.label256.Click += new System.EventHandler(this.label254_Click);
            // 
            // label224
            // 
            this.label224.BackColor = System.Drawing.Color.DarkGray;
            this.label224.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label224, "label224");
            this.label224.Name = "label224";
            this.label224.Click += new System.EventHandler(this.label254_Click);
            // 
            // label192
            // 
            this.label192.BackColor = System.Drawing.Color.DarkGray;
            this.label192.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label192, "label192");
            this.label192.Name = "label192";
            this.label192.Click += new System.EventHandler(this.label254_Click);
            // 
            // label160
            // 
            this.label160.BackColor = System.Drawing.Color.DarkGray;
            this.label160.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label160, "label160");
            this.label160.Name = "label160";
            this.label160.Click += new System.EventHandler(this.label254_Click);
            // 
            // label128
            // 
            this.label128.BackColor = System.Drawing.Color.DarkGray;
            this.label128.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label128, "label128");
            this.label128.Name = "label128";
            this.label128.Click += new System.EventHandler(this.label254_Click);
            // 
            // label96
            // 
            this.label96.BackColor = System.Drawing.Color.DarkGray;
            this.label96.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label96, "label96");
            this.label96.Name = "label96";
            this.label96.Click += new System.EventHandler(this.label254_Click);
            // 
            // label64
            // 
            this.label64.BackColor = System.Drawing.Color.DarkGray;
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            this.label64.Click += new System.EventHandler(this.label254_Click);
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.DarkGray;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.label32.Click += new System.EventHandler(this.label254_Click);
            // 
            // comboBox_iplist
            // 
            this.comboBox_iplist.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_iplist, "comboBox_iplist");
            this.comboBox_iplist.Name = "comboBox_iplist";
            this.comboBox_iplist.SelectedIndexChanged += new System.EventHandler(this.comboBox_iplist_SelectedIndexChanged);
            this.comboBox_iplist.Enter += new System.EventHandler(this.cmbox_GatewayIpAddress_Enter);
            this.comboBox_iplist.Leave += new System.EventHandler(this.cmbox_GatewayIpAddress_Leave);
            // 
            // label255
            // 
            this.label255.BackColor = System.Drawing.Color.DarkGray;
            this.label255.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label255, "label255");
            this.label255.Name = "label255";
            this.label255.Click += new System.EventHandler(this.label254_Click);
            // 
            // label223
            // 
            this.label223.BackColor = System.Drawing.Color.DarkGray;
            this.label223.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label223, "label223");
            this.label223.Name = "label223";
            this.label223.Click += new System.EventHandler(this.label254_Click);
            // 
            // label191
            // 
            this.label191.BackColor = System.Drawing.Color.DarkGray;
            this.label191.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label191, "label191");
            this.label191.Name = "label191";
            this.label191.Click += new System.EventHandler(this.label254_Click);
            // 
            // label159
            // 
            this.label159.BackColor = System.Drawing.Color.DarkGray;
            this.label159.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label159, "label159");
            this.label159.Name = "label159";
            this.label159.Click += new System.EventHandler(this.label254_Click);
            // 
            // label127
            // 
            this.label127.BackColor = System.Drawing.Color.DarkGray;
            this.label127.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label127, "label127");
            this.label127.Name = "label127";
            this.label127.Click += new System.EventHandler(this.label254_Click);
            // 
            // label95
            // 
            this.label95.BackColor = System.Drawing.Color.DarkGray;
            this.label95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            this.label95.Click += new System.EventHandler(this.label254_Click);
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.DarkGray;
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            this.label63.Click += new System.EventHandler(this.label254_Click);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.DarkGray;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.label17.Click += new System.EventHandler(this.label254_Click);
            // 
            // label222
            // 
            this.label222.BackColor = System.Drawing.Color.DarkGray;
            this.label222.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label222, "label222");
            this.label222.Name = "label222";
            this.label222.Click += new System.EventHandler(this.label254_Click);
            // 
            // label190
            // 
            this.label190.BackColor = System.Drawing.Color.DarkGray;
            this.label190.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label190, "label190");
            this.label190.Name = "label190";
            this.label190.Click += new System.EventHandler(this.label254_Click);
            // 
            // label158
            // 
            this.label158.BackColor = System.Drawing.Color.DarkGray;
            this.label158.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label158, "label158");
            this.label158.Name = "label158";
            this.label158.Click += new System.EventHandler(this.label254_Click);
            // 
            // label126
            // 
            this.label126.BackColor = System.Drawing.Color.DarkGray;
            this.label126.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label126, "label126");
            this.label126.Name = "label126";
            this.label126.Click += new System.EventHandler(this.label254_Click);
            // 
            // label94
            // 
            this.label94.BackColor = System.Drawing.Color.DarkGray;
            this.label94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";
            this.label94.Click += new System.EventHandler(this.label254_Click);
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.DarkGray;
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            this.label62.Click += new System.EventHandler(this.label254_Click);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.DarkGray;
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            this.label31.Click += new System.EventHandler(this.label254_Click);
            // 
            // label253
            // 
            this.label253.BackColor = System.Drawing.Color.DarkGray;
            this.label253.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label253, "label253");
            this.label253.Name = "label253";
            this.label253.Click += new System.EventHandler(this.label254_Click);
            // 
            // label221
            // 
            this.label221.BackColor = System.Drawing.Color.DarkGray;
            this.label221.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label221, "label221");
            this.label221.Name = "label221";
            this.label221.Click += new System.EventHandler(this.label254_Click);
            // 
            // label189
            // 
            this.label189.BackColor = System.Drawing.Color.DarkGray;
            this.label189.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label189, "label189");
            this.label189.Name = "label189";
            this.label189.Click += new System.EventHandler(this.label254_Click);
            // 
            // label157
            // 
            this.label157.BackColor = System.Drawing.Color.DarkGray;
            this.label157.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label157, "label157");
            this.label157.Name = "label157";
            this.label157.Click += new System.EventHandler(this.label254_Click);
            // 
            // label125
            // 
            this.label125.BackColor = System.Drawing.Color.DarkGray;
            this.label125.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label125, "label125");
            this.label125.Name = "label125";
            this.label125.Click += new System.EventHandler(this.label254_Click);
            // 
            // label93
            // 
            this.label93.BackColor = System.Drawing.Color.DarkGray;
            this.label93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            this.label93.Click += new System.EventHandler(this.label254_Click);
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.DarkGray;
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            this.label61.Click += new System.EventHandler(this.label254_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.DarkGray;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.Click += new System.EventHandler(this.label254_Click);
            // 
            // label252
            // 
            this.label252.BackColor = System.Drawing.Color.DarkGray;
            this.label252.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label252, "label252");
            this.label252.Name = "label252";
            this.label252.Click += new System.EventHandler(this.label254_Click);
            // 
            // label220
            // 
            this.label220.BackColor = System.Drawing.Color.DarkGray;
            this.label220.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label220, "label220");
            this.label220.Name = "label220";
            this.label220.Click += new System.EventHandler(this.label254_Click);
            // 
            // label188
            // 
            this.label188.BackColor = System.Drawing.Color.DarkGray;
            this.label188.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label188, "label188");
            this.label188.Name = "label188";
            this.label188.Click += new System.EventHandler(this.label254_Click);
            // 
            // label156
            // 
            this.label156.BackColor = System.Drawing.Color.DarkGray;
            this.label156.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label156, "label156");
            this.label156.Name = "label156";
            this.label156.Click += new System.EventHandler(this.label254_Click);
            // 
            // label124
            // 
            this.label124.BackColor = System.Drawing.Color.DarkGray;
            this.label124.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label124, "label124");
            this.label124.Name = "label124";
            this.label124.Click += new System.EventHandler(this.label254_Click);
            // 
            // label92
            // 
            this.label92.BackColor = System.Drawing.Color.DarkGray;
            this.label92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            this.label92.Click += new System.EventHandler(this.label254_Click);
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.DarkGray;
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            this.label60.Click += new System.EventHandler(this.label254_Click);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.DarkGray;
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.label30.Click += new System.EventHandler(this.label254_Click);
            // 
            // label251
            // 
            this.label251.BackColor = System.Drawing.Color.DarkGray;
            this.label251.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label251, "label251");
            this.label251.Name = "label251";
            this.label251.Click += new System.EventHandler(this.label254_Click);
            // 
            // label219
            // 
            this.label219.BackColor = System.Drawing.Color.DarkGray;
            this.label219.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label219, "label219");
            this.label219.Name = "label219";
            this.label219.Click += new System.EventHandler(this.label254_Click);
            // 
            // label187
            // 
            this.label187.BackColor = System.Drawing.Color.DarkGray;
            this.label187.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label187, "label187");
            this.label187.Name = "label187";
            this.label187.Click += new System.EventHandler(this.label254_Click);
            // 
            // label155
            // 
            this.label155.BackColor = System.Drawing.Color.DarkGray;
            this.label155.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label155, "label155");
            this.label155.Name = "label155";
            this.label155.Click += new System.EventHandler(this.label254_Click);
            // 
            // label123
            // 
            this.label123.BackColor = System.Drawing.Color.DarkGray;
            this.label123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label123, "label123");
            this.label123.Name = "label123";
            this.label123.Click += new System.EventHandler(this.label254_Click);
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.DarkGray;
            this.label91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label91, "label91");
            this.label91.Name = "label91";
            this.label91.Click += new System.EventHandler(this.label254_Click);
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.DarkGray;
            this.label59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            this.label59.Click += new System.EventHandler(this.label254_Click);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.DarkGray;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.label16.Click += new System.EventHandler(this.label254_Click);
            // 
            // label250
            // 
            this.label250.BackColor = System.Drawing.Color.DarkGray;
            this.label250.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label250, "label250");
            this.label250.Name = "label250";
            this.label250.Click += new System.EventHandler(this.label254_Click);
            // 
            // label218
            // 
            this.label218.BackColor = System.Drawing.Color.DarkGray;
            this.label218.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label218, "label218");
            this.label218.Name = "label218";
            this.label218.Click += new System.EventHandler(this.label254_Click);
            // 
            // label186
            // 
            this.label186.BackColor = System.Drawing.Color.DarkGray;
            this.label186.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label186, "label186");
            this.label186.Name = "label186";
            this.label186.Click += new System.EventHandler(this.label254_Click);
            // 
            // label154
            // 
            this.label154.BackColor = System.Drawing.Color.DarkGray;
            this.label154.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label154, "label154");
            this.label154.Name = "label154";
            this.label154.Click += new System.EventHandler(this.label254_Click);
            // 
            // label122
            // 
            this.label122.BackColor = System.Drawing.Color.DarkGray;
            this.label122.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label122, "label122");
            this.label122.Name = "label122";
            this.label122.Click += new System.EventHandler(this.label254_Click);
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.DarkGray;
            this.label90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label90, "label90");
            this.label90.Name = "label90";
            this.label90.Click += new System.EventHandler(this.label254_Click);
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.DarkGray;
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            this.label58.Click += new System.EventHandler(this.label254_Click);
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.DarkGray;
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.label29.Click += new System.EventHandler(this.label254_Click);
            // 
            // label249
            // 
            this.label249.BackColor = System.Drawing.Color.DarkGray;
            this.label249.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label249, "label249");
            this.label249.Name = "label249";
            this.label249.Click += new System.EventHandler(this.label254_Click);
            // 
            // label217
            // 
            this.label217.BackColor = System.Drawing.Color.DarkGray;
            this.label217.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label217, "label217");
            this.label217.Name = "label217";
            this.label217.Click += new System.EventHandler(this.label254_Click);
            // 
            // label185
            // 
            this.label185.BackColor = System.Drawing.Color.DarkGray;
            this.label185.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label185, "label185");
            this.label185.Name = "label185";
            this.label185.Click += new System.EventHandler(this.label254_Click);
            // 
            // label153
            // 
            this.label153.BackColor = System.Drawing.Color.DarkGray;
            this.label153.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label153, "label153");
            this.label153.Name = "label153";
            this.label153.Click += new System.EventHandler(this.label254_Click);
            // 
            // label121
            // 
            this.label121.BackColor = System.Drawing.Color.DarkGray;
            this.label121.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label121, "label121");
            this.label121.Name = "label121";
            this.label121.Click += new System.EventHandler(this.label254_Click);
            // 
            // label89
            // 
            this.label89.BackColor = System.Drawing.Color.DarkGray;
            this.label89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label89, "label89");
            this.label89.Name = "label89";
            this.label89.Click += new System.EventHandler(this.label254_Click);
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.DarkGray;
            this.label57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            this.label57.Click += new System.EventHandler(this.label254_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.DarkGray;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.Click += new System.EventHandler(this.label254_Click);
            // 
            // label248
            // 
            this.label248.BackColor = System.Drawing.Color.DarkGray;
            this.label248.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label248, "label248");
            this.label248.Name = "label248";
            this.label248.Click += new System.EventHandler(this.label254_Click);
            // 
            // label216
            // 
            this.label216.BackColor = System.Drawing.Color.DarkGray;
            this.label216.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label216, "label216");
            this.label216.Name = "label216";
            this.label216.Click += new System.EventHandler(this.label254_Click);
            // 
            // label184
            // 
            this.label184.BackColor = System.Drawing.Color.DarkGray;
            this.label184.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label184, "label184");
            this.label184.Name = "label184";
            this.label184.Click += new System.EventHandler(this.label254_Click);
            // 
            // label152
            // 
            this.label152.BackColor = System.Drawing.Color.DarkGray;
            this.label152.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label152, "label152");
            this.label152.Name = "label152";
            this.label152.Click += new System.EventHandler(this.label254_Click);
            // 
            // label120
            // 
            this.label120.BackColor = System.Drawing.Color.DarkGray;
            this.label120.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label120, "label120");
            this.label120.Name = "label120";
            this.label120.Click += new System.EventHandler(this.label254_Click);
            // 
            // label88
            // 
            this.label88.BackColor = System.Drawing.Color.DarkGray;
            this.label88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label88, "label88");
            this.label88.Name = "label88";
            this.label88.Click += new System.EventHandler(this.label254_Click);
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.DarkGray;
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            this.label56.Click += new System.EventHandler(this.label254_Click);
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.DarkGray;
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.label28.Click += new System.EventHandler(this.label254_Click);
            // 
            // label247
            // 
            this.label247.BackColor = System.Drawing.Color.DarkGray;
            this.label247.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label247, "label247");
            this.label247.Name = "label247";
            this.label247.Click += new System.EventHandler(this.label254_Click);
            // 
            // label215
            // 
            this.label215.BackColor = System.Drawing.Color.DarkGray;
            this.label215.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label215, "label215");
            this.label215.Name = "label215";
            this.label215.Click += new System.EventHandler(this.label254_Click);
            // 
            // label183
            // 
            this.label183.BackColor = System.Drawing.Color.DarkGray;
            this.label183.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label183, "label183");
            this.label183.Name = "label183";
            this.label183.Click += new System.EventHandler(this.label254_Click);
            // 
            // label151
            // 
            this.label151.BackColor = System.Drawing.Color.DarkGray;
            this.label151.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label151, "label151");
            this.label151.Name = "label151";
            this.label151.Click += new System.EventHandler(this.label254_Click);
            // 
            // label119
            // 
            this.label119.BackColor = System.Drawing.Color.DarkGray;
            this.label119.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label119, "label119");
            this.label119.Name = "label119";
            this.label119.Click += new System.EventHandler(this.label254_Click);
            // 
            // label87
            // 
            this.label87.BackColor = System.Drawing.Color.DarkGray;
            this.label87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            this.label87.Click += new System.EventHandler(this.label254_Click);
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.DarkGray;
            this.label55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            this.label55.Click += new System.EventHandler(this.label254_Click);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.DarkGray;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.Click += new System.EventHandler(this.label254_Click);
            // 
            // label246
            // 
            this.label246.BackColor = System.Drawing.Color.DarkGray;
            this.label246.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label246, "label246");
            this.label246.Name = "label246";
            this.label246.Click += new System.EventHandler(this.label254_Click);
            // 
            // label214
            // 
            this.label214.BackColor = System.Drawing.Color.DarkGray;
            this.label214.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label214, "label214");
            this.label214.Name = "label214";
            this.label214.Click += new System.EventHandler(this.label254_Click);
            // 
            // label182
            // 
            this.label182.BackColor = System.Drawing.Color.DarkGray;
            this.label182.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label182, "label182");
            this.label182.Name = "label182";
            this.label182.Click += new System.EventHandler(this.label254_Click);
            // 
            // label150
            // 
            this.label150.BackColor = System.Drawing.Color.DarkGray;
            this.label150.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label150, "label150");
            this.label150.Name = "label150";
            this.label150.Click += new System.EventHandler(this.label254_Click);
            // 
            // label118
            // 
            this.label118.BackColor = System.Drawing.Color.DarkGray;
            this.label118.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label118, "label118");
            this.label118.Name = "label118";
            this.label118.Click += new System.EventHandler(this.label254_Click);
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.DarkGray;
            this.label86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            this.label86.Click += new System.EventHandler(this.label254_Click);
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.DarkGray;
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            this.label54.Click += new System.EventHandler(this.label254_Click);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.DarkGray;
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            this.label27.Click += new System.EventHandler(this.label254_Click);
            // 
            // label245
            // 
            this.label245.BackColor = System.Drawing.Color.DarkGray;
            this.label245.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label245, "label245");
            this.label245.Name = "label245";
            this.label245.Click += new System.EventHandler(this.label254_Click);
            // 
            // label213
            // 
            this.label213.BackColor = System.Drawing.Color.DarkGray;
            this.label213.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label213, "label213");
            this.label213.Name = "label213";
            this.label213.Click += new System.EventHandler(this.label254_Click);
            // 
            // label181
            // 
            this.label181.BackColor = System.Drawing.Color.DarkGray;
            this.label181.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label181, "label181");
            this.label181.Name = "label181";
            this.label181.Click += new System.EventHandler(this.label254_Click);
            // 
            // label149
            // 
            this.label149.BackColor = System.Drawing.Color.DarkGray;
            this.label149.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label149, "label149");
            this.label149.Name = "label149";
            this.label149.Click += new System.EventHandler(this.label254_Click);
            // 
            // label117
            // 
            this.label117.BackColor = System.Drawing.Color.DarkGray;
            this.label117.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label117, "label117");
            this.label117.Name = "label117";
            this.label117.Click += new System.EventHandler(this.label254_Click);
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.DarkGray;
            this.label85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            this.label85.Click += new System.EventHandler(this.label254_Click);
            // 
            // label53
            // 
            this.label53.BackColor = System.Drawing.Color.DarkGray;
            this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            this.label53.Click += new System.EventHandler(this.label254_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.DarkGray;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.label254_Click);
            // 
            // label244
            // 
            this.label244.BackColor = System.Drawing.Color.DarkGray;
            this.label244.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label244, "label244");
            this.label244.Name = "label244";
            this.label244.Click += new System.EventHandler(this.label254_Click);
            // 
            // label212
            // 
            this.label212.BackColor = System.Drawing.Color.DarkGray;
            this.label212.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label212, "label212");
            this.label212.Name = "label212";
            this.label212.Click += new System.EventHandler(this.label254_Click);
            // 
            // label180
            // 
            this.label180.BackColor = System.Drawing.Color.DarkGray;
            this.label180.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label180, "label180");
            this.label180.Name = "label180";
            this.label180.Click += new System.EventHandler(this.label254_Click);
            // 
            // label148
            // 
            this.label148.BackColor = System.Drawing.Color.DarkGray;
            this.label148.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label148, "label148");
            this.label148.Name = "label148";
            this.label148.Click += new System.EventHandler(this.label254_Click);
            // 
            // label116
            // 
            this.label116.BackColor = System.Drawing.Color.DarkGray;
            this.label116.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label116, "label116");
            this.label116.Name = "label116";
            this.label116.Click += new System.EventHandler(this.label254_Click);
            // 
            // label84
            // 
            this.label84.BackColor = System.Drawing.Color.DarkGray;
            this.label84.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";
            this.label84.Click += new System.EventHandler(this.label254_Click);
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.DarkGray;
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            this.label52.Click += new System.EventHandler(this.label254_Click);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.DarkGray;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.label26.Click += new System.EventHandler(this.label254_Click);
            // 
            // label243
            // 
            this.label243.BackColor = System.Drawing.Color.DarkGray;
            this.label243.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label243, "label243");
            this.label243.Name = "label243";
            this.label243.Click += new System.EventHandler(this.label254_Click);
            // 
            // label211
            // 
            this.label211.BackColor = System.Drawing.Color.DarkGray;
            this.label211.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label211, "label211");
            this.label211.Name = "label211";
            this.label211.Click += new System.EventHandler(this.label254_Click);
            // 
            // label179
            // 
            this.label179.BackColor = System.Drawing.Color.DarkGray;
            this.label179.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label179, "label179");
            this.label179.Name = "label179";
            this.label179.Click += new System.EventHandler(this.label254_Click);
            // 
            // label147
            // 
            this.label147.BackColor = System.Drawing.Color.DarkGray;
            this.label147.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label147, "label147");
            this.label147.Name = "label147";
            this.label147.Click += new System.EventHandler(this.label254_Click);
            // 
            // label115
            // 
            this.label115.BackColor = System.Drawing.Color.DarkGray;
            this.label115.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label115, "label115");
            this.label115.Name = "label115";
            this.label115.Click += new System.EventHandler(this.label254_Click);
            // 
            // label83
            // 
            this.label83.BackColor = System.Drawing.Color.DarkGray;
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            this.label83.Click += new System.EventHandler(this.label254_Click);
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.DarkGray;
            this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            this.label51.Click += new System.EventHandler(this.label254_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.DarkGray;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.Click += new System.EventHandler(this.label254_Click);
            // 
            // label242
            // 
            this.label242.BackColor = System.Drawing.Color.DarkGray;
            this.label242.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label242, "label242");
            this.label242.Name = "label242";
            this.label242.Click += new System.EventHandler(this.label254_Click);
            // 
            // label210
            // 
            this.label210.BackColor = System.Drawing.Color.DarkGray;
            this.label210.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label210, "label210");
            this.label210.Name = "label210";
            this.label210.Click += new System.EventHandler(this.label254_Click);
            // 
            // label178
            // 
            this.label178.BackColor = System.Drawing.Color.DarkGray;
            this.label178.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label178, "label178");
            this.label178.Name = "label178";
            this.label178.Click += new System.EventHandler(this.label254_Click);
            // 
            // label146
            // 
            this.label146.BackColor = System.Drawing.Color.DarkGray;
            this.label146.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label146, "label146");
            this.label146.Name = "label146";
            this.label146.Click += new System.EventHandler(this.label254_Click);
            // 
            // label114
            // 
            this.label114.BackColor = System.Drawing.Color.DarkGray;
            this.label114.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label114, "label114");
            this.label114.Name = "label114";
            this.label114.Click += new System.EventHandler(this.label254_Click);
            // 
            // label82
            // 
            this.label82.BackColor = System.Drawing.Color.DarkGray;
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            this.label82.Click += new System.EventHandler(this.label254_Click);
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.DarkGray;
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            this.label50.Click += new System.EventHandler(this.label254_Click);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.DarkGray;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.label25.Click += new System.EventHandler(this.label254_Click);
            // 
            // label241
            // 
            this.label241.BackColor = System.Drawing.Color.DarkGray;
            this.label241.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label241, "label241");
            this.label241.Name = "label241";
            this.label241.Click += new System.EventHandler(this.label254_Click);
            // 
            // label209
            // 
            this.label209.BackColor = System.Drawing.Color.DarkGray;
            this.label209.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label209, "label209");
            this.label209.Name = "label209";
            this.label209.Click += new System.EventHandler(this.label254_Click);
            // 
            // label177
            // 
            this.label177.BackColor = System.Drawing.Color.DarkGray;
            this.label177.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label177, "label177");
            this.label177.Name = "label177";
            this.label177.Click += new System.EventHandler(this.label254_Click);
            // 
            // label145
            // 
            this.label145.BackColor = System.Drawing.Color.DarkGray;
            this.label145.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label145, "label145");
            this.label145.Name = "label145";
            this.label145.Click += new System.EventHandler(this.label254_Click);
            // 
            // label113
            // 
            this.label113.BackColor = System.Drawing.Color.DarkGray;
            this.label113.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label113, "label113");
            this.label113.Name = "label113";
            this.label113.Click += new System.EventHandler(this.label254_Click);
            // 
            // label81
            // 
            this.label81.BackColor = System.Drawing.Color.DarkGray;
            this.label81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            this.label81.Click += new System.EventHandler(this.label254_Click);
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.DarkGray;
            this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            this.label49.Click += new System.EventHandler(this.label254_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.DarkGray;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Click += new System.EventHandler(this.label254_Click);
            // 
            // label240
            // 
            this.label240.BackColor = System.Drawing.Color.DarkGray;
            this.label240.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label240, "label240");
            this.label240.Name = "label240";
            this.label240.Click += new System.EventHandler(this.label254_Click);
            // 
            // label208
            // 
            this.label208.BackColor = System.Drawing.Color.DarkGray;
            this.label208.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label208, "label208");
            this.label208.Name = "label208";
            this.label208.Click += new System.EventHandler(this.label254_Click);
            // 
            // label176
            // 
            this.label176.BackColor = System.Drawing.Color.DarkGray;
            this.label176.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label176, "label176");
            this.label176.Name = "label176";
            this.label176.Click += new System.EventHandler(this.label254_Click);
            // 
            // label144
            // 
            this.label144.BackColor = System.Drawing.Color.DarkGray;
            this.label144.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label144, "label144");
            this.label144.Name = "label144";
            this.label144.Click += new System.EventHandler(this.label254_Click);
            // 
            // label112
            // 
            this.label112.BackColor = System.Drawing.Color.DarkGray;
            this.label112.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label112, "label112");
            this.label112.Name = "label112";
            this.label112.Click += new System.EventHandler(this.label254_Click);
            // 
            // label80
            // 
            this.label80.BackColor = System.Drawing.Color.DarkGray;
            this.label80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            this.label80.Click += new System.EventHandler(this.label254_Click);
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.DarkGray;
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            this.label48.Click += new System.EventHandler(this.label254_Click);
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.DarkGray;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            this.label24.Click += new System.EventHandler(this.label254_Click);
            // 
            // label239
            // 
            this.label239.BackColor = System.Drawing.Color.DarkGray;
            this.label239.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label239, "label239");
            this.label239.Name = "label239";
            this.label239.Click += new System.EventHandler(this.label254_Click);
            // 
            // label207
            // 
            this.label207.BackColor = System.Drawing.Color.DarkGray;
            this.label207.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label207, "label207");
            this.label207.Name = "label207";
            this.label207.Click += new System.EventHandler(this.label254_Click);
            // 
            // label175
            // 
            this.label175.BackColor = System.Drawing.Color.DarkGray;
            this.label175.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label175, "label175");
            this.label175.Name = "label175";
            this.label175.Click += new System.EventHandler(this.label254_Click);
            // 
            // label143
            // 
            this.label143.BackColor = System.Drawing.Color.DarkGray;
            this.label143.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label143, "label143");
            this.label143.Name = "label143";
            this.label143.Click += new System.EventHandler(this.label254_Click);
            // 
            // label111
            // 
            this.label111.BackColor = System.Drawing.Color.DarkGray;
            this.label111.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label111, "label111");
            this.label111.Name = "label111";
            this.label111.Click += new System.EventHandler(this.label254_Click);
            // 
            // label79
            // 
            this.label79.BackColor = System.Drawing.Color.DarkGray;
            this.label79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            this.label79.Click += new System.EventHandler(this.label254_Click);
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.DarkGray;
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            this.label47.Click += new System.EventHandler(this.label254_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.DarkGray;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.label13.Click += new System.EventHandler(this.label254_Click);
            // 
            // label238
            // 
            this.label238.BackColor = System.Drawing.Color.DarkGray;
            this.label238.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label238, "label238");
            this.label238.Name = "label238";
            this.label238.Click += new System.EventHandler(this.label254_Click);
            // 
            // label206
            // 
            this.label206.BackColor = System.Drawing.Color.DarkGray;
            this.label206.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label206, "label206");
            this.label206.Name = "label206";
            this.label206.Click += new System.EventHandler(this.label254_Click);
            // 
            // label174
            // 
            this.label174.BackColor = System.Drawing.Color.DarkGray;
            this.label174.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label174, "label174");
            this.label174.Name = "label174";
            this.label174.Click += new System.EventHandler(this.label254_Click);
            // 
            // label142
            // 
            this.label142.BackColor = System.Drawing.Color.DarkGray;
            this.label142.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label142, "label142");
            this.label142.Name = "label142";
            this.label142.Click += new System.EventHandler(this.label254_Click);
            // 
            // label110
            // 
            this.label110.BackColor = System.Drawing.Color.DarkGray;
            this.label110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label110, "label110");
            this.label110.Name = "label110";
            this.label110.Click += new System.EventHandler(this.label254_Click);
            // 
            // label78
            // 
            this.label78.BackColor = System.Drawing.Color.DarkGray;
            this.label78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            this.label78.Click += new System.EventHandler(this.label254_Click);
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.DarkGray;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            this.label46.Click += new System.EventHandler(this.label254_Click);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.DarkGray;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.Click += new System.EventHandler(this.label254_Click);
            // 
            // label237
            // 
            this.label237.BackColor = System.Drawing.Color.DarkGray;
            this.label237.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label237, "label237");
            this.label237.Name = "label237";
            this.label237.Click += new System.EventHandler(this.label254_Click);
            // 
            // label205
            // 
            this.label205.BackColor = System.Drawing.Color.DarkGray;
            this.label205.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label205, "label205");
            this.label205.Name = "label205";
            this.label205.Click += new System.EventHandler(this.label254_Click);
            // 
            // label173
            // 
            this.label173.BackColor = System.Drawing.Color.DarkGray;
            this.label173.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label173, "label173");
            this.label173.Name = "label173";
            this.label173.Click += new System.EventHandler(this.label254_Click);
            // 
            // label141
            // 
            this.label141.BackColor = System.Drawing.Color.DarkGray;
            this.label141.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label141, "label141");
            this.label141.Name = "label141";
            this.label141.Click += new System.EventHandler(this.label254_Click);
            // 
            // label109
            // 
            this.label109.BackColor = System.Drawing.Color.DarkGray;
            this.label109.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label109, "label109");
            this.label109.Name = "label109";
            this.label109.Click += new System.EventHandler(this.label254_Click);
            // 
            // label77
            // 
            this.label77.BackColor = System.Drawing.Color.DarkGray;
            this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            this.label77.Click += new System.EventHandler(this.label254_Click);
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.DarkGray;
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            this.label45.Click += new System.EventHandler(this.label254_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DarkGray;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Click += new System.EventHandler(this.label254_Click);
            // 
            // label236
            // 
            this.label236.BackColor = System.Drawing.Color.DarkGray;
            this.label236.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label236, "label236");
            this.label236.Name = "label236";
            this.label236.Click += new System.EventHandler(this.label254_Click);
            // 
            // label204
            // 
            this.label204.BackColor = System.Drawing.Color.DarkGray;
            this.label204.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label204, "label204");
            this.label204.Name = "label204";
            this.label204.Click += new System.EventHandler(this.label254_Click);
            // 
            // label172
            // 
            this.label172.BackColor = System.Drawing.Color.DarkGray;
            this.label172.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label172, "label172");
            this.label172.Name = "label172";
            this.label172.Click += new System.EventHandler(this.label254_Click);
            // 
            // label140
            // 
            this.label140.BackColor = System.Drawing.Color.DarkGray;
            this.label140.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label140, "label140");
            this.label140.Name = "label140";
            this.label140.Click += new System.EventHandler(this.label254_Click);
            // 
            // label108
            // 
            this.label108.BackColor = System.Drawing.Color.DarkGray;
            this.label108.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            this.label108.Click += new System.EventHandler(this.label254_Click);
            // 
            // label76
            // 
            this.label76.BackColor = System.Drawing.Color.DarkGray;
            this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            this.label76.Click += new System.EventHandler(this.label254_Click);
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.DarkGray;
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            this.label44.Click += new System.EventHandler(this.label254_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.DarkGray;
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.label22.Click += new System.EventHandler(this.label254_Click);
            // 
            // label235
            // 
            this.label235.BackColor = System.Drawing.Color.DarkGray;
            this.label235.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label235, "label235");
            this.label235.Name = "label235";
            this.label235.Click += new System.EventHandler(this.label254_Click);
            // 
            // label203
            // 
            this.label203.BackColor = System.Drawing.Color.DarkGray;
            this.label203.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label203, "label203");
            this.label203.Name = "label203";
            this.label203.Click += new System.EventHandler(this.label254_Click);
            // 
            // label171
            // 
            this.label171.BackColor = System.Drawing.Color.DarkGray;
            this.label171.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label171, "label171");
            this.label171.Name = "label171";
            this.label171.Click += new System.EventHandler(this.label254_Click);
            // 
            // label139
            // 
            this.label139.BackColor = System.Drawing.Color.DarkGray;
            this.label139.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label139, "label139");
            this.label139.Name = "label139";
            this.label139.Click += new System.EventHandler(this.label254_Click);
            // 
            // label107
            // 
            this.label107.BackColor = System.Drawing.Color.DarkGray;
            this.label107.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label107, "label107");
            this.label107.Name = "label107";
            this.label107.Click += new System.EventHandler(this.label254_Click);
            // 
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.DarkGray;
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            this.label75.Click += new System.EventHandler(this.label254_Click);
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.DarkGray;
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            this.label43.Click += new System.EventHandler(this.label254_Click);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.DarkGray;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.label12.Click += new System.EventHandler(this.label254_Click);
            // 
            // label234
            // 
            this.label234.BackColor = System.Drawing.Color.DarkGray;
            this.label234.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label234, "label234");
            this.label234.Name = "label234";
            this.label234.Click += new System.EventHandler(this.label254_Click);
            // 
            // label202
            // 
            this.label202.BackColor = System.Drawing.Color.DarkGray;
            this.label202.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label202, "label202");
            this.label202.Name = "label202";
            this.label202.Click += new System.EventHandler(this.label254_Click);
            // 
            // label170
            // 
            this.label170.BackColor = System.Drawing.Color.DarkGray;
            this.label170.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label170, "label170");
            this.label170.Name = "label170";
            this.label170.Click += new System.EventHandler(this.label254_Click);
            // 
            // label138
            // 
            this.label138.BackColor = System.Drawing.Color.DarkGray;
            this.label138.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label138, "label138");
            this.label138.Name = "label138";
            this.label138.Click += new System.EventHandler(this.label254_Click);
            // 
            // label106
            // 
            this.label106.BackColor = System.Drawing.Color.DarkGray;
            this.label106.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label106, "label106");
            this.label106.Name = "label106";
            this.label106.Click += new System.EventHandler(this.label254_Click);
            // 
            // label74
            // 
            this.label74.BackColor = System.Drawing.Color.DarkGray;
            this.label74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            this.label74.Click += new System.EventHandler(this.label254_Click);
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.DarkGray;
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            this.label42.Click += new System.EventHandler(this.label254_Click);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.DarkGray;
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.label21.Click += new System.EventHandler(this.label254_Click);
            // 
            // label233
            // 
            this.label233.BackColor = System.Drawing.Color.DarkGray;
            this.label233.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label233, "label233");
            this.label233.Name = "label233";
            this.label233.Click += new System.EventHandler(this.label254_Click);
            // 
            // label201
            // 
            this.label201.BackColor = System.Drawing.Color.DarkGray;
            this.label201.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label201, "label201");
            this.label201.Name = "label201";
            this.label201.Click += new System.EventHandler(this.label254_Click);
            // 
            // label169
            // 
            this.label169.BackColor = System.Drawing.Color.DarkGray;
            this.label169.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label169, "label169");
            this.label169.Name = "label169";
            this.label169.Click += new System.EventHandler(this.label254_Click);
            // 
            // label137
            // 
            this.label137.BackColor = System.Drawing.Color.DarkGray;
            this.label137.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label137, "label137");
            this.label137.Name = "label137";
            this.label137.Click += new System.EventHandler(this.label254_Click);
            // 
            // label105
            // 
            this.label105.BackColor = System.Drawing.Color.DarkGray;
            this.label105.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label105, "label105");
            this.label105.Name = "label105";
            this.label105.Click += new System.EventHandler(this.label254_Click);
            // 
            // label73
            // 
            this.label73.BackColor = System.Drawing.Color.DarkGray;
            this.label73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            this.label73.Click += new System.EventHandler(this.label254_Click);
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.DarkGray;
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            this.label41.Click += new System.EventHandler(this.label254_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.DarkGray;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Click += new System.EventHandler(this.label254_Click);
            // 
            // label232
            // 
            this.label232.BackColor = System.Drawing.Color.DarkGray;
            this.label232.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label232, "label232");
            this.label232.Name = "label232";
            this.label232.Click += new System.EventHandler(this.label254_Click);
            // 
            // label200
            // 
            this.label200.BackColor = System.Drawing.Color.DarkGray;
            this.label200.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label200, "label200");
            this.label200.Name = "label200";
            this.label200.Click += new System.EventHandler(this.label254_Click);
            // 
            // label168
            // 
            this.label168.BackColor = System.Drawing.Color.DarkGray;
            this.label168.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label168, "label168");
            this.label168.Name = "label168";
            this.label168.Click += new System.EventHandler(this.label254_Click);
            // 
            // label136
            // 
            this.label136.BackColor = System.Drawing.Color.DarkGray;
            this.label136.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label136, "label136");
            this.label136.Name = "label136";
            this.label136.Click += new System.EventHandler(this.label254_Click);
            // 
            // label104
            // 
            this.label104.BackColor = System.Drawing.Color.DarkGray;
            this.label104.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label104, "label104");
            this.label104.Name = "label104";
            this.label104.Click += new System.EventHandler(this.label254_Click);
            // 
            // label72
            // 
            this.label72.BackColor = System.Drawing.Color.DarkGray;
            this.label72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            this.label72.Click += new System.EventHandler(this.label254_Click);
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.DarkGray;
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            this.label40.Click += new System.EventHandler(this.label254_Click);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.DarkGray;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.label20.Click += new System.EventHandler(this.label254_Click);
            // 
            // label231
            // 
            this.label231.BackColor = System.Drawing.Color.DarkGray;
            this.label231.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label231, "label231");
            this.label231.Name = "label231";
            this.label231.Click += new System.EventHandler(this.label254_Click);
            // 
            // label199
            // 
            this.label199.BackColor = System.Drawing.Color.DarkGray;
            this.label199.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label199, "label199");
            this.label199.Name = "label199";
            this.label199.Click += new System.EventHandler(this.label254_Click);
            // 
            // label167
            // 
            this.label167.BackColor = System.Drawing.Color.DarkGray;
            this.label167.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label167, "label167");
            this.label167.Name = "label167";
            this.label167.Click += new System.EventHandler(this.label254_Click);
            // 
            // label135
            // 
            this.label135.BackColor = System.Drawing.Color.DarkGray;
            this.label135.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label135, "label135");
            this.label135.Name = "label135";
            this.label135.Click += new System.EventHandler(this.label254_Click);
            // 
            // label103
            // 
            this.label103.BackColor = System.Drawing.Color.DarkGray;
            this.label103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label103, "label103");
            this.label103.Name = "label103";
            this.label103.Click += new System.EventHandler(this.label254_Click);
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.Color.DarkGray;
            this.label71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            this.label71.Click += new System.EventHandler(this.label254_Click);
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.DarkGray;
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            this.label39.Click += new System.EventHandler(this.label254_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.DarkGray;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.label11.Click += new System.EventHandler(this.label254_Click);
            // 
            // label230
            // 
            this.label230.BackColor = System.Drawing.Color.DarkGray;
            this.label230.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label230, "label230");
            this.label230.Name = "label230";
            this.label230.Click += new System.EventHandler(this.label254_Click);
            // 
            // label198
            // 
            this.label198.BackColor = System.Drawing.Color.DarkGray;
            this.label198.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label198, "label198");
            this.label198.Name = "label198";
            this.label198.Click += new System.EventHandler(this.label254_Click);
            // 
            // label166
            // 
            this.label166.BackColor = System.Drawing.Color.DarkGray;
            this.label166.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label166, "label166");
            this.label166.Name = "label166";
            this.label166.Click += new System.EventHandler(this.label254_Click);
            // 
            // label134
            // 
            this.label134.BackColor = System.Drawing.Color.DarkGray;
            this.label134.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label134, "label134");
            this.label134.Name = "label134";
            this.label134.Click += new System.EventHandler(this.label254_Click);
            // 
            // label102
            // 
            this.label102.BackColor = System.Drawing.Color.DarkGray;
            this.label102.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label102, "label102");
            this.label102.Name = "label102";
            this.label102.Click += new System.EventHandler(this.label254_Click);
            // 
            // label70
            // 
            this.label70.BackColor = System.Drawing.Color.DarkGray;
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            this.label70.Click += new System.EventHandler(this.label254_Click);
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.DarkGray;
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            this.label38.Click += new System.EventHandler(this.label254_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.DarkGray;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.label19.Click += new System.EventHandler(this.label254_Click);
            // 
            // label229
            // 
            this.label229.BackColor = System.Drawing.Color.DarkGray;
            this.label229.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label229, "label229");
            this.label229.Name = "label229";
            this.label229.Click += new System.EventHandler(this.label254_Click);
            // 
            // label197
            // 
            this.label197.BackColor = System.Drawing.Color.DarkGray;
            this.label197.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label197, "label197");
            this.label197.Name = "label197";
            this.label197.Click += new System.EventHandler(this.label254_Click);
            // 
            // label165
            // 
            this.label165.BackColor = System.Drawing.Color.DarkGray;
            this.label165.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label165, "label165");
            this.label165.Name = "label165";
            this.label165.Click += new System.EventHandler(this.label254_Click);
            // 
            // label133
            // 
            this.label133.BackColor = System.Drawing.Color.DarkGray;
            this.label133.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label133, "label133");
            this.label133.Name = "label133";
            this.label133.Click += new System.EventHandler(this.label254_Click);
            // 
            // label101
            // 
            this.label101.BackColor = System.Drawing.Color.DarkGray;
            this.label101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label101, "label101");
            this.label101.Name = "label101";
            this.label101.Click += new System.EventHandler(this.label254_Click);
            // 
            // label69
            // 
            this.label69.BackColor = System.Drawing.Color.DarkGray;
            this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            this.label69.Click += new System.EventHandler(this.label254_Click);
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.DarkGray;
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            this.label37.Click += new System.EventHandler(this.label254_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.DarkGray;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label254_Click);
            // 
            // label228
            // 
            this.label228.BackColor = System.Drawing.Color.DarkGray;
            this.label228.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label228, "label228");
            this.label228.Name = "label228";
            this.label228.Click += new System.EventHandler(this.label254_Click);
            // 
            // label196
            // 
            this.label196.BackColor = System.Drawing.Color.DarkGray;
            this.label196.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label196, "label196");
            this.label196.Name = "label196";
            this.label196.Click += new System.EventHandler(this.label254_Click);
            // 
            // label164
            // 
            this.label164.BackColor = System.Drawing.Color.DarkGray;
            this.label164.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label164, "label164");
            this.label164.Name = "label164";
            this.label164.Click += new System.EventHandler(this.label254_Click);
            // 
            // label132
            // 
            this.label132.BackColor = System.Drawing.Color.DarkGray;
            this.label132.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label132, "label132");
            this.label132.Name = "label132";
            this.label132.Click += new System.EventHandler(this.label254_Click);
            // 
            // label100
            // 
            this.label100.BackColor = System.Drawing.Color.DarkGray;
            this.label100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label100, "label100");
            this.label100.Name = "label100";
            this.label100.Click += new System.EventHandler(this.label254_Click);
            // 
            // label68
            // 
            this.label68.BackColor = System.Drawing.Color.DarkGray;
            this.label68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            this.label68.Click += new System.EventHandler(this.label254_Click);
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.DarkGray;
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            this.label36.Click += new System.EventHandler(this.label254_Click);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.DarkGray;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.label18.Click += new System.EventHandler(this.label254_Click);
            // 
            // label227
            // 
            this.label227.BackColor = System.Drawing.Color.DarkGray;
            this.label227.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label227, "label227");
            this.label227.Name = "label227";
            this.label227.Click += new System.EventHandler(this.label254_Click);
            // 
            // label195
            // 
            this.label195.BackColor = System.Drawing.Color.DarkGray;
            this.label195.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label195, "label195");
            this.label195.Name = "label195";
            this.label195.Click += new System.EventHandler(this.label254_Click);
            // 
            // label163
            // 
            this.label163.BackColor = System.Drawing.Color.DarkGray;
            this.label163.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label163, "label163");
            this.label163.Name = "label163";
            this.label163.Click += new System.EventHandler(this.label254_Click);
            // 
            // label131
            // 
            this.label131.BackColor = System.Drawing.Color.DarkGray;
            this.label131.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label131, "label131");
            this.label131.Name = "label131";
            this.label131.Click += new System.EventHandler(this.label254_Click);
            // 
            // label99
            // 
            this.label99.BackColor = System.Drawing.Color.DarkGray;
            this.label99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label99, "label99");
            this.label99.Name = "label99";
            this.label99.Click += new System.EventHandler(this.label254_Click);
            // 
            // label67
            // 
            this.label67.BackColor = System.Drawing.Color.DarkGray;
            this.label67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            this.label67.Click += new System.EventHandler(this.label254_Click);
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.DarkGray;
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            this.label35.Click += new System.EventHandler(this.label254_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.DarkGray;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.Click += new System.EventHandler(this.label254_Click);
            // 
            // label226
            // 
            this.label226.BackColor = System.Drawing.Color.DarkGray;
            this.label226.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label226, "label226");
            this.label226.Name = "label226";
            this.label226.Click += new System.EventHandler(this.label254_Click);
            // 
            // label194
            // 
            this.label194.BackColor = System.Drawing.Color.DarkGray;
            this.label194.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label194, "label194");
            this.label194.Name = "label194";
            this.label194.Click += new System.EventHandler(this.label254_Click);
            // 
            // label162
            // 
            this.label162.BackColor = System.Drawing.Color.DarkGray;
            this.label162.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label162, "label162");
            this.label162.Name = "label162";
            this.label162.Click += new System.EventHandler(this.label254_Click);
            // 
            // label130
            // 
            this.label130.BackColor = System.Drawing.Color.DarkGray;
            this.label130.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label130, "label130");
            this.label130.Name = "label130";
            this.label130.Click += new System.EventHandler(this.label254_Click);
            // 
            // label98
            // 
            this.label98.BackColor = System.Drawing.Color.DarkGray;
            this.label98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label98, "label98");
            this.label98.Name = "label98";
            this.label98.Click += new System.EventHandler(this.label254_Click);
            // 
            // label66
            // 
            this.label66.BackColor = System.Drawing.Color.DarkGray;
            this.label66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            this.label66.Click += new System.EventHandler(this.label254_Click);
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.DarkGray;
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            this.label34.Click += new System.EventHandler(this.label254_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.DarkGray;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label254_Click);
            // 
            // label225
            // 
            this.label225.BackColor = System.Drawing.Color.DarkGray;
            this.label225.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label225, "label225");
            this.label225.Name = "label225";
            this.label225.Click += new System.EventHandler(this.label254_Click);
            // 
            // label193
            // 
            this.label193.BackColor = System.Drawing.Color.DarkGray;
            this.label193.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label193, "label193");
            this.label193.Name = "label193";
            this.label193.Click += new System.EventHandler(this.label254_Click);
            // 
            // label161
            // 
            this.label161.BackColor = System.Drawing.Color.DarkGray;
            this.label161.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label161, "label161");
            this.label161.Name = "label161";
            this.label161.Click += new System.EventHandler(this.label254_Click);
            // 
            // label129
            // 
            this.label129.BackColor = System.Drawing.Color.DarkGray;
            this.label129.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label129, "label129");
            this.label129.Name = "label129";
            this.label129.Click += new System.EventHandler(this.label254_Click);
            // 
            // label97
            // 
            this.label97.BackColor = System.Drawing.Color.DarkGray;
            this.label97.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label97, "label97");
            this.label97.Name = "label97";
            this.label97.Click += new System.EventHandler(this.label254_Click);
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.DarkGray;
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            this.label65.Click += new System.EventHandler(this.label254_Click);
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.DarkGray;
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            this.label33.Click += new System.EventHandler(this.label254_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbox_GatewayIpAddress);
            this.groupBox1.Controls.Add(this.btn_Discovery);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbox_GatewayIpAddress
            // 
            this.cmbox_GatewayIpAddress.FormattingEnabled = true;
            resources.ApplyResources(this.cmbox_GatewayIpAddress, "cmbox_GatewayIpAddress");
            this.cmbox_GatewayIpAddress.Name = "cmbox_GatewayIpAddress";
            this.cmbox_GatewayIpAddress.Enter += new System.EventHandler(this.cmbox_GatewayIpAddress_Enter);
            this.cmbox_GatewayIpAddress.Leave += new System.EventHandler(this.cmbox_GatewayIpAddress_Leave);
            // 
            // btn_Discovery
            // 
            resources.ApplyResources(this.btn_Discovery, "btn_Discovery");
            this.btn_Discovery.Name = "btn_Discovery";
            this.btn_Discovery.UseVisualStyleBackColor = true;
            this.btn_Discovery.Click += new System.EventHandler(this.btn_Discovery_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_nxp_uppdate);
            this.groupBox3.Controls.Add(this.button_nxp_file);
            this.groupBox3.Controls.Add(this.textBox_nxp);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "nxp";
            // 
            // button_nxp_uppdate
            // 
            resources.ApplyResources(this.button_nxp_uppdate, "button_nxp_uppdate");
            this.button_nxp_uppdate.Name = "button_nxp_uppdate";
            this.button_nxp_uppdate.UseVisualStyleBackColor = true;
            this.button_nxp_uppdate.Click += new System.EventHandler(this.button_nxp_uppdate_Click);
            // 
            // button_nxp_file
            // 
            resources.ApplyResources(this.button_nxp_file, "button_nxp_file");
            this.button_nxp_file.Name = "button_nxp_file";
            this.button_nxp_file.UseVisualStyleBackColor = true;
            this.button_nxp_file.Click += new System.EventHandler(this.button_nxp_file_Click);
            // 
            // textBox_nxp
            // 
            this.textBox_nxp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_nxp, "textBox_nxp");
            this.textBox_nxp.Name = "textBox_nxp";
            this.textBox_nxp.ReadOnly = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_r8_file);
            this.groupBox4.Controls.Add(this.button_r8_update);
            this.groupBox4.Controls.Add(this.textBox_r8);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "r8c";
            // 
            // button_r8_file
            // 
            resources.ApplyResources(this.button_r8_file, "button_r8_file");
            this.button_r8_file.Name = "button_r8_file";
            this.button_r8_file.UseVisualStyleBackColor = true;
            this.button_r8_file.Click += new System.EventHandler(this.button_r8_file_Click);
            // 
            // button_r8_update
            // 
            resources.ApplyResources(this.button_r8_update, "button_r8_update");
            this.button_r8_update.Name = "button_r8_update";
            this.button_r8_update.UseVisualStyleBackColor = true;
            this.button_r8_update.Click += new System.EventHandler(this.button_r8_update_Click);
            // 
            // textBox_r8
            // 
            this.textBox_r8.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_r8, "textBox_r8");
            this.textBox_r8.Name = "textBox_r8";
            this.textBox_r8.ReadOnly = true;
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button_eb1_file);
            this.groupBox5.Controls.Add(this.button_eb1_update);
            this.groupBox5.Controls.Add(this.textBox_eb1);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "eb1";
            // 
            // button_eb1_file
            // 
            resources.ApplyResources(this.button_eb1_file, "button_eb1_file");
            this.button_eb1_file.Name = "button_eb1_file";
            this.button_eb1_file.UseVisualStyleBackColor = true;
            this.button_eb1_file.Click += new System.EventHandler(this.button_eb1_file_Click);
            // 
            // button_eb1_update
            // 
            resources.ApplyResources(this.button_eb1_update, "button_eb1_update");
            this.button_eb1_update.Name = "button_eb1_update";
            this.button_eb1_update.UseVisualStyleBackColor = true;
            this.button_eb1_update.Click += new System.EventHandler(this.button_eb1_update_Click);
            // 
            // textBox_eb1
            // 
            this.textBox_eb1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_eb1, "textBox_eb1");
            this.textBox_eb1.Name = "textBox_eb1";
            this.textBox_eb1.ReadOnly = true;
            // 
            // rbtn_nxp
            // 
            resources.ApplyResources(this.rbtn_nxp, "rbtn_nxp");
            this.rbtn_nxp.Checked = true;
            this.rbtn_nxp.Name = "rbtn_nxp";
            this.rbtn_nxp.TabStop = true;
            this.rbtn_nxp.Tag = "nxp";
            this.rbtn_nxp.UseVisualStyleBackColor = true;
            this.rbtn_nxp.CheckedChanged += new System.EventHandler(this.rbtn_firmuptype_CheckedChanged);
            // 
            // rbtn_r8c
            // 
            resources.ApplyResources(this.rbtn_r8c, "rbtn_r8c");
            this.rbtn_r8c.Name = "rbtn_r8c";
            this.rbtn_r8c.Tag = "r8c";
            this.rbtn_r8c.UseVisualStyleBackColor = true;
            this.rbtn_r8c.CheckedChanged += new System.EventHandler(this.rbtn_firmuptype_CheckedChanged);
            // 
            // rbtn_eb1
            // 
            resources.ApplyResources(this.rbtn_eb1, "rbtn_eb1");
            this.rbtn_eb1.Name = "rbtn_eb1";
            this.rbtn_eb1.Tag = "eb1";
            this.rbtn_eb1.UseVisualStyleBackColor = true;
            this.rbtn_eb1.CheckedChanged += new System.EventHandler(this.rbtn_firmuptype_CheckedChanged);
            // 
            // timer_status_update
            // 
            this.timer_status_update.Enabled = true;
            this.timer_status_update.Interval = 1000;
            this.timer_status_update.Tick += new System.EventHandler(this.timer_status_update_Tick);
            // 
            // timer_discovery
            // 
            this.timer_discovery.Interval = 1000;
            this.timer_discovery.Tick += new System.EventHandler(this.timer_discovery_Tick);
            // 
            // frmFirmwareUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbtn_eb1);
            this.Controls.Add(this.rbtn_r8c);
            this.Controls.Add(this.rbtn_nxp);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFirmwareUpdate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFirmwareUpdate_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFirmwareUpdate_FormClosed);
            this.Load += new System.EventHandler(this.frmFirmwareUpdate_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
