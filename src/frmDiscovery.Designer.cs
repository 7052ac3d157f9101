namespace LDProgrammer
{
    partial class frmDiscovery
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ノード表示用のラベルを作成します
        /// </summary>
        private System.Windows.Forms.Label CreateNodeLabel(System.ComponentModel.ComponentResourceManager resources, string name)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.BackColor = System.Drawing.Color.DarkGray;
            label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label, name);
            label.Name = name;
            label.Click += new System.EventHandler(this.label225_Click);
            return label;
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiscovery));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbox_GatewayIpAddress = new System.Windows.Forms.ComboBox();
            this.btn_Discovery = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_color3_comment = new System.Windows.Forms.Label();
            this.label_color1 = new System.Windows.Forms.Label();
            this.label_color2_comment = new System.Windows.Forms.Label();
            this.label_color3 = new System.Windows.Forms.Label();
            this.label_color1_comment = new System.Windows.Forms.Label();
            this.label_color2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_Network = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_Write = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.uctIP_After = new uctlIPaddress();
            this.uctMask_After = new uctlIPaddress();
            this.uctGateway_After = new uctlIPaddress();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uctr_IPaddress = new uctlIPaddress();
            this.uctr_submask = new uctlIPaddress();
            this.uctlr_gateway = new uctlIPaddress();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.timer_discovery = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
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
            // ノード表示用ラベル
            // 
            this.label254 = this.CreateNodeLabel(resources, "label254");
            this.label256 = this.CreateNodeLabel(resources, "label256");
            this.label224 = this.CreateNodeLabel(resources, "label224");
            this.label192 = this.CreateNodeLabel(resources, "label192");
            this.label160 = this.CreateNodeLabel(resources, "label160");
            this.label128 = this.CreateNodeLabel(resources, "label128");
            this.label96 = this.CreateNodeLabel(resources, "label96");
            this.label64 = this.CreateNodeLabel(resources, "label64");
            this.label32 = this.CreateNodeLabel(resources, "label32");
            this.label255 = this.CreateNodeLabel(resources, "label255");
            this.label223 = this.CreateNodeLabel(resources, "label223");
            this.label191 = this.CreateNodeLabel(resources, "label191");
            this.label159 = this.CreateNodeLabel(resources, "label159");
            this.label127 = this.CreateNodeLabel(resources, "label127");
            this.label95 = this.CreateNodeLabel(resources, "label95");
            this.label63 = this.CreateNodeLabel(resources, "label63");
            this.label17 = this.CreateNodeLabel(resources, "label17");
            this.label222 = this.CreateNodeLabel(resources, "label222");
            this.label190 = this.CreateNodeLabel(resources, "label190");
            this.label158 = this.CreateNodeLabel(resources, "label158");
            this.label126 = this.CreateNodeLabel(resources, "label126");
            this.label94 = this.CreateNodeLabel(resources, "label94");
            this.label62 = this.CreateNodeLabel(resources, "label62");
            this.label31 = this.CreateNodeLabel(resources, "label31");
            this.label253 = this.CreateNodeLabel(resources, "label253");
            this.label221 = this.CreateNodeLabel(resources, "label221");
            this.label189 = this.CreateNodeLabel(resources, "label189");
            this.label157 = this.CreateNodeLabel(resources, "label157");
            this.label125 = this.CreateNodeLabel(resources, "label125");
            this.label93 = this.CreateNodeLabel(resources, "label93");
            this.label61 = this.CreateNodeLabel(resources, "label61");
            this.label6 = this.CreateNodeLabel(resources, "label6");
            this.label252 = this.CreateNodeLabel(resources, "label252");
            this.label220 = this.CreateNodeLabel(resources, "label220");
            this.label188 = this.CreateNodeLabel(resources, "label188");
            this.label156 = this.CreateNodeLabel(resources, "label156");
            this.label124 = this.CreateNodeLabel(resources, "label124");
            this.label92 = this.CreateNodeLabel(resources, "label92");
            this.label60 = this.CreateNodeLabel(resources, "label60");
            this.label30 = this.CreateNodeLabel(resources, "label30");
            this.label251 = this.CreateNodeLabel(resources, "label251");
            this.label219 = this.CreateNodeLabel(resources, "label219");
            this.label187 = this.CreateNodeLabel(resources, "label187");
            this.label155 = this.CreateNodeLabel(resources, "label155");
            this.label123 = this.CreateNodeLabel(resources, "label123");
            this.label91 = this.CreateNodeLabel(resources, "label91");
            this.label59 = this.CreateNodeLabel(resources, "label59");
            this.label16 = this.CreateNodeLabel(resources, "label16");
            this.label250 = this.CreateNodeLabel(resources, "label250");
            this.label218 = this.CreateNodeLabel(resources, "label218");
            this.label186 = this.CreateNodeLabel(resources, "label186");
            this.label154 = this.CreateNodeLabel(resources, "label154");
            this.label122 = this.CreateNodeLabel(resources, "label122");
            this.label90 = this.CreateNodeLabel(resources, "label90");
            this.label58 = this.CreateNodeLabel(resources, "label58");
            this.label29 = this.CreateNodeLabel(resources, "label29");
            this.label249 = this.CreateNodeLabel(resources, "label249");
            this.label217 = this.CreateNodeLabel(resources, "label217");
            this.label185 = this.CreateNodeLabel(resources, "label185");
            this.label153 = this.CreateNodeLabel(resources, "label153");
            this.label121 = this.CreateNodeLabel(resources, "label121");
            this.label89 = this.CreateNodeLabel(resources, "label89");
            this.label57 = this.CreateNodeLabel(resources, "label57");
            this.label7 = this.CreateNodeLabel(resources, "label7");
            this.label248 = this.CreateNodeLabel(resources, "label248");
            this.label216 = this.CreateNodeLabel(resources, "label216");
            this.label184 = this.CreateNodeLabel(resources, "label184");
            this.label152 = this.CreateNodeLabel(resources, "label152");
            this.label120 = this.CreateNodeLabel(resources, "label120");
            this.label88 = this.CreateNodeLabel(resources, "label88");
            this.label56 = this.CreateNodeLabel(resources, "label56");
            this.label28 = this.CreateNodeLabel(resources, "label28");
            this.label247 = this.CreateNodeLabel(resources, "label247");
            this.label215 = this.CreateNodeLabel(resources, "label215");
            this.label183 = this.CreateNodeLabel(resources, "label183");
            this.label151 = this.CreateNodeLabel(resources, "label151");
            this.label119 = this.CreateNodeLabel(resources, "label119");
            this.label87 = this.CreateNodeLabel(resources, "label87");
            this.label55 = this.CreateNodeLabel(resources, "label55");
            this.label15 = this.CreateNodeLabel(resources, "label15");
            this.label246 = this.CreateNodeLabel(resources, "label246");
            this.label214 = this.CreateNodeLabel(resources, "label214");
            this.label182 = this.CreateNodeLabel(resources, "label182");
            this.label150 = this.CreateNodeLabel(resources, "label150");
            this.label118 = this.CreateNodeLabel(resources, "label118");
            this.label86 = this.CreateNodeLabel(resources, "label86");
            this.label54 = this.CreateNodeLabel(resources, "label54");
            this.label27 = this.CreateNodeLabel(resources, "label27");
            this.label245 = this.CreateNodeLabel(resources, "label245");
            this.label213 = this.CreateNodeLabel(resources, "label213");
            this.label181 = this.CreateNodeLabel(resources, "label181");
            this.label149 = this.CreateNodeLabel(resources, "label149");
            this.label117 = this.CreateNodeLabel(resources, "label117");
            this.label85 = this.CreateNodeLabel(resources, "label85");
            this.label53 = this.CreateNodeLabel(resources, "label53");
            this.label11 = this.CreateNodeLabel(resources, "label11");
            this.label244 = this.CreateNodeLabel(resources, "label244");
            this.label212 = this.CreateNodeLabel(resources, "label212");
            this.label180 = this.CreateNodeLabel(resources, "label180");
            this.label148 = this.CreateNodeLabel(resources, "label148");
            this.label116 = this.CreateNodeLabel(resources, "label116");
            this.label84 = this.CreateNodeLabel(resources, "label84");
            this.label52 = this.CreateNodeLabel(resources, "label52");
            this.label26 = this.CreateNodeLabel(resources, "label26");
            this.label243 = this.CreateNodeLabel(resources, "label243");
            this.label211 = this.CreateNodeLabel(resources, "label211");
            this.label179 = this.CreateNodeLabel(resources, "label179");
            this.label147 = this.CreateNodeLabel(resources, "label147");
            this.label115 = this.CreateNodeLabel(resources, "label115");
            this.label83 = this.CreateNodeLabel(resources, "label83");
            this.label51 = this.CreateNodeLabel(resources, "label51");
            this.label14 = this.CreateNodeLabel(resources, "label14");
            this.label242 = this.CreateNodeLabel(resources, "label242");
            this.label210 = this.CreateNodeLabel(resources, "label210");
            this.label178 = this.CreateNodeLabel(resources, "label178");
            this.label146 = this.CreateNodeLabel(resources, "label146");
            this.label114 = this.CreateNodeLabel(resources, "label114");
            this.label82 = this.CreateNodeLabel(resources, "label82");
            this.label50 = this.CreateNodeLabel(resources, "label50");
            this.label25 = this.CreateNodeLabel(resources, "label25");
            this.label241 = this.CreateNodeLabel(resources, "label241");
            this.label209 = this.CreateNodeLabel(resources, "label209");
            this.label177 = this.CreateNodeLabel(resources, "label177");
            this.label145 = this.CreateNodeLabel(resources, "label145");
            this.label113 = this.CreateNodeLabel(resources, "label113");
            this.label81 = this.CreateNodeLabel(resources, "label81");
            this.label49 = this.CreateNodeLabel(resources, "label49");
            this.label12 = this.CreateNodeLabel(resources, "label12");
            this.label240 = this.CreateNodeLabel(resources, "label240");
            this.label208 = this.CreateNodeLabel(resources, "label208");
            this.label176 = this.CreateNodeLabel(resources, "label176");
            this.label144 = this.CreateNodeLabel(resources, "label144");
            this.label112 = this.CreateNodeLabel(resources, "label112");
            this.label80 = this.CreateNodeLabel(resources, "label80");
            this.label48 = this.CreateNodeLabel(resources, "label48");
            this.label24 = this.CreateNodeLabel(resources, "label24");
            this.label239 = this.CreateNodeLabel(resources, "label239");
            this.label207 = this.CreateNodeLabel(resources, "label207");
            this.label175 = this.CreateNodeLabel(resources, "label175");
            this.label143 = this.CreateNodeLabel(resources, "label143");
            this.label111 = this.CreateNodeLabel(resources, "label111");
            this.label79 = this.CreateNodeLabel(resources, "label79");
            this.label47 = this.CreateNodeLabel(resources, "label47");
            this.label13 = this.CreateNodeLabel(resources, "label13");
            this.label238 = this.CreateNodeLabel(resources, "label238");
            this.label206 = this.CreateNodeLabel(resources, "label206");
            this.label174 = this.CreateNodeLabel(resources, "label174");
            this.label142 = this.CreateNodeLabel(resources, "label142");
            this.label110 = this.CreateNodeLabel(resources, "label110");
            this.label78 = this.CreateNodeLabel(resources, "label78");
            this.label46 = this.CreateNodeLabel(resources, "label46");
            this.label23 = this.CreateNodeLabel(resources, "label23");
            this.label237 = this.CreateNodeLabel(resources, "label237");
            this.label205 = this.CreateNodeLabel(resources, "label205");
            this.label173 = this.CreateNodeLabel(resources, "label173");
            this.label141 = this.CreateNodeLabel(resources, "label141");
            this.label109 = this.CreateNodeLabel(resources, "label109");
            this.label77 = this.CreateNodeLabel(resources, "label77");
            this.label45 = this.CreateNodeLabel(resources, "label45");
            this.label18 = this.CreateNodeLabel(resources, "label18");
            this.label236 = this.CreateNodeLabel(resources, "label236");
            this.label204 = this.CreateNodeLabel(resources, "label204");
            this.label172 = this.CreateNodeLabel(resources, "label172");
            this.label140 = this.CreateNodeLabel(resources, "label140");
            this.label108 = this.CreateNodeLabel(resources, "label108");
            this.label76 = this.CreateNodeLabel(resources, "label76");
            this.label44 = this.CreateNodeLabel(resources, "label44");
            this.label22 = this.CreateNodeLabel(resources, "label22");
            this.label235 = this.CreateNodeLabel(resources, "label235");
            this.label203 = this.CreateNodeLabel(resources, "label203");
            this.label171 = this.CreateNodeLabel(resources, "label171");
            this.label139 = this.CreateNodeLabel(resources, "label139");
            this.label107 = this.CreateNodeLabel(resources, "label107");
            this.label75 = this.CreateNodeLabel(resources, "label75");
            this.label43 = this.CreateNodeLabel(resources, "label43");
            this.label19 = this.CreateNodeLabel(resources, "label19");
            this.label234 = this.CreateNodeLabel(resources, "label234");
            this.label202 = this.CreateNodeLabel(resources, "label202");
            this.label170 = this.CreateNodeLabel(resources, "label170");
            this.label138 = this.CreateNodeLabel(resources, "label138");
            this.label106 = this.CreateNodeLabel(resources, "label106");
            this.label74 = this.CreateNodeLabel(resources, "label74");
            this.label42 = this.CreateNodeLabel(resources, "label42");
            this.label21 = this.CreateNodeLabel(resources, "label21");
            this.label233 = this.CreateNodeLabel(resources, "label233");
            this.label201 = this.CreateNodeLabel(resources, "label201");
            this.label169 = this.CreateNodeLabel(resources, "label169");
            this.label137 = this.CreateNodeLabel(resources, "label137");
            this.label105 = this.CreateNodeLabel(resources, "label105");
            this.label73 = this.CreateNodeLabel(resources, "label73");
            this.label41 = this.CreateNodeLabel(resources, "label41");
            this.label20 = this.CreateNodeLabel(resources, "label20");
            this.label232 = this.CreateNodeLabel(resources, "label232");
            this.label200 = this.CreateNodeLabel(resources, "label200");
            this.label168 = this.CreateNodeLabel(resources, "label168");
            this.label136 = this.CreateNodeLabel(resources, "label136");
            this.label104 = this.CreateNodeLabel(resources, "label104");
            this.label72 = this.CreateNodeLabel(resources, "label72");
            this.label40 = this.CreateNodeLabel(resources, "label40");
            this.label33 = this.CreateNodeLabel(resources, "label33");
            this.label231 = this.CreateNodeLabel(resources, "label231");
            this.label199 = this.CreateNodeLabel(resources, "label199");
            this.label167 = this.CreateNodeLabel(resources, "label167");
            this.label135 = this.CreateNodeLabel(resources, "label135");
            this.label103 = this.CreateNodeLabel(resources, "label103");
            this.label71 = this.CreateNodeLabel(resources, "label71");
            this.label39 = this.CreateNodeLabel(resources, "label39");
            this.label34 = this.CreateNodeLabel(resources, "label34");
            this.label230 = this.CreateNodeLabel(resources, "label230");
            this.label198 = this.CreateNodeLabel(resources, "label198");
            this.label166 = this.CreateNodeLabel(resources, "label166");
            this.label134 = this.CreateNodeLabel(resources, "label134");
            this.label102 = this.CreateNodeLabel(resources, "label102");
            this.label70 = this.CreateNodeLabel(resources, "label70");
            this.label38 = this.CreateNodeLabel(resources, "label38");
            this.label35 = this.CreateNodeLabel(resources, "label35");
            this.label229 = this.CreateNodeLabel(resources, "label229");
            this.label197 = this.CreateNodeLabel(resources, "label197");
            this.label165 = this.CreateNodeLabel(resources, "label165");
            this.label133 = this.CreateNodeLabel(resources, "label133");
            this.label101 = this.CreateNodeLabel(resources, "label101");
            this.label69 = this.CreateNodeLabel(resources, "label69");
            this.label37 = this.CreateNodeLabel(resources, "label37");
            this.label36 = this.CreateNodeLabel(resources, "label36");
            this.label228 = this.CreateNodeLabel(resources, "label228");
            this.label196 = this.CreateNodeLabel(resources, "label196");
            this.label164 = this.CreateNodeLabel(resources, "label164");
            this.label132 = this.CreateNodeLabel(resources, "label132");
            this.label100 = this.CreateNodeLabel(resources, "label100");
            this.label68 = this.CreateNodeLabel(resources, "label68");
            this.label65 = this.CreateNodeLabel(resources, "label65");
            this.label66 = this.CreateNodeLabel(resources, "label66");
            this.label227 = this.CreateNodeLabel(resources, "label227");
            this.label195 = this.CreateNodeLabel(resources, "label195");
            this.label163 = this.CreateNodeLabel(resources, "label163");
            this.label131 = this.CreateNodeLabel(resources, "label131");
            this.label99 = this.CreateNodeLabel(resources, "label99");
            this.label67 = this.CreateNodeLabel(resources, "label67");
            this.label97 = this.CreateNodeLabel(resources, "label97");
            this.label98 = this.CreateNodeLabel(resources, "label98");
            this.label226 = this.CreateNodeLabel(resources, "label226");
            this.label194 = this.CreateNodeLabel(resources, "label194");
            this.label162 = this.CreateNodeLabel(resources, "label162");
            this.label130 = this.CreateNodeLabel(resources, "label130");
            this.label129 = this.CreateNodeLabel(resources, "label129");
            this.label161 = this.CreateNodeLabel(resources, "label161");
            this.label193 = this.CreateNodeLabel(resources, "label193");
            this.label225 = this.CreateNodeLabel(resources, "label225");
            this.label257 = this.CreateNodeLabel(resources, "label257");
            this.label258 = this.CreateNodeLabel(resources, "label258");
            this.label259 = this.CreateNodeLabel(resources, "label259");
            this.label260 = this.CreateNodeLabel(resources, "label260");
            this.label261 = this.CreateNodeLabel(resources, "label261");
            this.label262 = this.CreateNodeLabel(resources, "label262");
            this.label263 = this.CreateNodeLabel(resources, "label263");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.panel1,
                this.label254, this.label256, this.label224, this.label192, this.label160, this.label128, this.label96, this.label64, this.label32,
                this.label255, this.label223, this.label191, this.label159, this.label127, this.label95, this.label63, this.label17,
                this.label222, this.label190, this.label158, this.label126, this.label94, this.label62, this.label31,
                this.label253, this.label221, this.label189, this.label157, this.label125, this.label93, this.label61, this.label6,
                this.label252, this.label220, this.label188, this.label156, this.label124, this.label92, this.label60, this.label30,
                this.label251, this.label219, this.label187, this.label155, this.label123, this.label91, this.label59, this.label16,
                this.label250, this.label218, this.label186, this.label154, this.label122, this.label90, this.label58, this.label29,
                this.label249, this.label217, this.label185, this.label153, this.label121, this.label89, this.label57, this.label7,
                this.label248, this.label216, this.label184, this.label152, this.label120, this.label88, this.label56, this.label28,
                this.label247, this.label215, this.label183, this.label151, this.label119, this.label87, this.label55, this.label15,
                this.label246, this.label214, this.label182, this.label150, this.label118, this.label86, this.label54, this.label27,
                this.label245, this.label213, this.label181, this.label149, this.label117, this.label85, this.label53, this.label11,
                this.label244, this.label212, this.label180, this.label148, this.label116, this.label84, this.label52, this.label26,
                this.label243, this.label211, this.label179, this.label147, this.label115, this.label83, this.label51, this.label14,
                this.label242, this.label210, this.label178, this.label146, this.label114, this.label82, this.label50, this.label25,
                this.label241, this.label209, this.label177, this.label145, this.label113, this.label81, this.label49, this.label12,
                this.label240, this.label208, this.label176, this.label144, this.label112, this.label80, this.label48, this.label24,
                this.label239, this.label207, this.label175, this.label143, this.label111, this.label79, this.label47, this.label13,
                this.label238, this.label206, this.label174, this.label142, this.label110, this.label78, this.label46, this.label23,
                this.label237, this.label205, this.label173, this.label141, this.label109, this.label77, this.label45, this.label18,
                this.label236, this.label204, this.label172, this.label140, this.label108, this.label76, this.label44, this.label22,
                this.label235, this.label203, this.label171, this.label139, this.label107, this.label75, this.label43, this.label19,
                this.label234, this.label202, this.label170, this.label138, this.label106, this.label74, this.label42, this.label21,
                this.label233, this.label201, this.label169, this.label137, this.label105, this.label73, this.label41, this.label20,
                this.label232, this.label200, this.label168, this.label136, this.label104, this.label72, this.label40, this.label33,
                this.label231, this.label199, this.label167, this.label135, this.label103, this.label71, this.label39, this.label34,
                this.label230, this.label198, this.label166, this.label134, this.label102, this.label70, this.label38, this.label35,
                this.label229, this.label197, this.label165, this.label133, this.label101, this.label69, this.label37, this.label36,
                this.label228, this.label196, this.label164, this.label132, this.label100, this.label68, this.label65, this.label66,
                this.label227, this.label195, this.label163, this.label131, this.label99, this.label67, this.label97, this.label98,
                this.label226, this.label194, this.label162, this.label130, this.label129, this.label161, this.label193, this.label225,
                this.label257, this.label258, this.label259, this.label260, this.label261, this.label262, this.label263,
                this.label5,
                this.comboBox_Network });
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBox_Network
            // 
            this.comboBox_Network.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Network, "comboBox_Network");
            this.comboBox_Network.Name = "comboBox_Network";
            this.comboBox_Network.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox_Network.Enter += new System.EventHandler(this.cmbox_GatewayIpAddress_Enter);
            this.comboBox_Network.Leave += new System.EventHandler(this.cmbox_GatewayIpAddress_Leave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_Write);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.uctIP_After);
            this.groupBox3.Controls.Add(this.uctMask_After);
            this.groupBox3.Controls.Add(this.uctGateway_After);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // button_Write
            // 
            resources.ApplyResources(this.button_Write, "button_Write");
            this.button_Write.Name = "button_Write";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // uctIP_After
            // 
            this.uctIP_After.BackColor = System.Drawing.SystemColors.Window;
            this.uctIP_After.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctIP_After.IP_4 = "xx";
            resources.ApplyResources(this.uctIP_After, "uctIP_After");
            this.uctIP_After.Name = "uctIP_After";
            // 
            // uctMask_After
            // 
            this.uctMask_After.BackColor = System.Drawing.SystemColors.Window;
            this.uctMask_After.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctMask_After.IP_1 = "255";
            this.uctMask_After.IP_2 = "255";
            this.uctMask_After.IP_3 = "255";
            resources.ApplyResources(this.uctMask_After, "uctMask_After");
            this.uctMask_After.Name = "uctMask_After";
            // 
            // uctGateway_After
            // 
            this.uctGateway_After.BackColor = System.Drawing.SystemColors.Window;
            this.uctGateway_After.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctGateway_After.IP_4 = "254";
            resources.ApplyResources(this.uctGateway_After, "uctGateway_After");
            this.uctGateway_After.Name = "uctGateway_After";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.uctr_IPaddress);
            this.groupBox4.Controls.Add(this.uctr_submask);
            this.groupBox4.Controls.Add(this.uctlr_gateway);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // uctr_IPaddress
            // 
            this.uctr_IPaddress.BackColor = System.Drawing.SystemColors.Window;
            this.uctr_IPaddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctr_IPaddress.IP_4 = "xx";
            resources.ApplyResources(this.uctr_IPaddress, "uctr_IPaddress");
            this.uctr_IPaddress.Name = "uctr_IPaddress";
            this.uctr_IPaddress.TabStop = false;
            // 
            // uctr_submask
            // 
            this.uctr_submask.BackColor = System.Drawing.SystemColors.Window;
            this.uctr_submask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctr_submask.IP_1 = "255";
            this.uctr_submask.IP_2 = "255";
            this.uctr_submask.IP_3 = "255";
            resources.ApplyResources(this.uctr_submask, "uctr_submask");
            this.uctr_submask.Name = "uctr_submask";
            this.uctr_submask.TabStop = false;
            // 
            // uctlr_gateway
            // 
            this.uctlr_gateway.BackColor = System.Drawing.SystemColors.Window;
            this.uctlr_gateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctlr_gateway.IP_4 = "254";
            resources.ApplyResources(this.uctlr_gateway, "uctlr_gateway");
            this.uctlr_gateway.Name = "uctlr_gateway";
            this.uctlr_gateway.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // timer_discovery
            // 
            this.timer_discovery.Interval = 1000;
            this.timer_discovery.Tick += new System.EventHandler(this.timer_discovery_Tick);
            // 
            // frmDiscovery
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDiscovery";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDiscovery_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDiscovery_FormClosed);
            this.Load += new System.EventHandler(this.frmDiscovery_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbox_GatewayIpAddress;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Discovery;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private uctlIPaddress uctIP_After;
        private uctlIPaddress uctMask_After;
        private uctlIPaddress uctGateway_After;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label1;
        private uctlIPaddress uctr_IPaddress;
        private uctlIPaddress uctr_submask;
        private uctlIPaddress uctlr_gateway;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_Network;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_color3_comment;
        private System.Windows.Forms.Label label_color1;
        private System.Windows.Forms.Label label_color2_comment;
        private System.Windows.Forms.Label label_color3;
        private System.Windows.Forms.Label label_color1_comment;
        private System.Windows.Forms.Label label_color2;
        private System.Windows.Forms.Label
            label254, label256, label224, label192, label160, label128, label96, label64, label32,
            label255, label223, label191, label159, label127, label95, label63, label17,
            label222, label190, label158, label126, label94, label62, label31,
            label253, label221, label189, label157, label125, label93, label61, label6,
            label252, label220, label188, label156, label124, label92, label60, label30,
            label251, label219, label187, label155, label123, label91, label59, label16,
            label250, label218, label186, label154, label122, label90, label58, label29,
            label249, label217, label185, label153, label121, label89, label57, label7,
            label248, label216, label184, label152, label120, label88, label56, label28,
            label247, label215, label183, label151, label119, label87, label55, label15,
            label246, label214, label182, label150, label118, label86, label54, label27,
            label245, label213, label181, label149, label117, label85, label53, label11,
            label244, label212, label180, label148, label116, label84, label52, label26,
            label243, label211, label179, label147, label115, label83, label51, label14,
            label242, label210, label178, label146, label114, label82, label50, label25,
            label241, label209, label177, label145, label113, label81, label49, label12,
            label240, label208, label176, label144, label112, label80, label48, label24,
            label239, label207, label175, label143, label111, label79, label47, label13,
            label238, label206, label174, label142, label110, label78, label46, label23,
            label237, label205, label173, label141, label109, label77, label45, label18,
            label236, label204, label172, label140, label108, label76, label44, label22,
            label235, label203, label171, label139, label107, label75, label43, label19,
            label234, label202, label170, label138, label106, label74, label42, label21,
            label233, label201, label169, label137, label105, label73, label41, label20,
            label232, label200, label168, label136, label104, label72, label40, label33,
            label231, label199, label167, label135, label103, label71, label39, label34,
            label230, label198, label166, label134, label102, label70, label38, label35,
            label229, label197, label165, label133, label101, label69, label37, label36,
            label228, label196, label164, label132, label100, label68, label65, label66,
            label227, label195, label163, label131, label99, label67, label97, label98,
            label226, label194, label162, label130, label129, label161, label193, label225,
            label257, label258, label259, label260, label261, label262, label263;
        private System.Windows.Forms.Timer timer_discovery;
    }
}
