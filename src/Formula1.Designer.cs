namespace security
{
    public partial class Formula1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Formula1));
            textBox1 = new TextBox();
            richTextBox1 = new RichTextBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            button5 = new Button();
            button6 = new Button();
            button7 = new Button();
            button8 = new Button();
            button9 = new Button();
            button10 = new Button();
            button11 = new Button();
            button12 = new Button();
            button13 = new Button();
            EnableScreen = new Button();
            DisableScreen = new Button();
            textBox2 = new TextBox();
            panel1 = new Panel();
            button19 = new Button();
            button18 = new Button();
            label1 = new Label();
            button14 = new Button();
            button15 = new Button();
            button16 = new Button();
            button17 = new Button();
            button20 = new Button();
            textBox3 = new TextBox();
            netstat = new Button();
            netanalyse = new Button();
            textBox4 = new TextBox();
            textBox5 = new TextBox();
            querytextBox = new TextBox();
            querycomboBox = new ComboBox();
            queryluanchbtn = new Button();
            listprocessbtn = new Button();
            processidipbtn = new Button();
            Udptablebtn = new Button();
            adpictureBox1 = new PictureBox();
            adchangebtn = new Button();
            processidkillbutton21 = new Button();
            registrymonitorbutton21 = new Button();
            blockcheckedListBox = new CheckedListBox();
            label2 = new Label();
            allowcheckedListBox = new CheckedListBox();
            label3 = new Label();
            allowbutton21 = new Button();
            blockbutton22 = new Button();
            tabControl1 = new TabControl();
            tabPage6 = new TabPage();
            cellltextBox11 = new TextBox();
            emailtxt = new TextBox();
            realipaddrtxt = new Label();
            loginpage_dllcheck_richTextBox5 = new RichTextBox();
            DllCheckButton = new Button();
            tabPage2 = new TabPage();
            listcheckbutton28 = new Button();
            blacklistterminatebutton28 = new Button();
            blacklistremovebutton29 = new Button();
            label11 = new Label();
            blacklistaddbutton28 = new Button();
            blacklisttextBox6 = new TextBox();
            pidnameblacklistBox1 = new ListBox();
            lastpidtextBox6 = new TextBox();
            label6 = new Label();
            label5 = new Label();
            richTextBox2 = new RichTextBox();
            parentpidcheckedListBox = new CheckedListBox();
            loadallowbutton22 = new Button();
            label4 = new Label();
            saveallowbutton21 = new Button();
            tabPage1 = new TabPage();
            unhookallbutton28 = new Button();
            HWND_richTextBox7 = new RichTextBox();
            process_list_button28 = new Button();
            Hwnd_Process_checkedListBox1 = new CheckedListBox();
            label10 = new Label();
            tabPage5 = new TabPage();
            Service_richTextBox7 = new RichTextBox();
            svc_list_all_button23 = new Button();
            svcrichTextBox5 = new RichTextBox();
            richTextBox3 = new RichTextBox();
            label7 = new Label();
            servuce_unintstall_interval_textBox6 = new TextBox();
            serviceautoremoveagainbutton24 = new Button();
            servicesremovedlistcheckedListBox1 = new CheckedListBox();
            servicecheckedListBox1 = new CheckedListBox();
            service_uninstall_button23 = new Button();
            button22 = new Button();
            service_list_button21 = new Button();
            winfirewall = new TabPage();
            wf_richTextBox7 = new RichTextBox();
            wflabel9 = new Label();
            wfkeepdelminutestextBox7 = new TextBox();
            wfkeepdelminutestbutton27 = new Button();
            WFdeleteselectedrulebutton27 = new Button();
            label8 = new Label();
            wfluangagesetcomboBox1 = new ComboBox();
            button26 = new Button();
            button25 = new Button();
            button24 = new Button();
            wfremoveallrulebutton21 = new Button();
            wfshowcheckedListBox1 = new CheckedListBox();
            wfshowoutrulebutton21 = new Button();
            wfshowrulebutton21 = new Button();
            wfblocklistbutton21 = new Button();
            wflistopenportsbutton21 = new Button();
            wfprogramcheckedListBox2 = new CheckedListBox();
            wfpidportcheckedListBox1 = new CheckedListBox();
            tabPage3 = new TabPage();
            networkcountonlycheckBox1 = new CheckBox();
            flushlistbutton28 = new Button();
            rawcntbutton28 = new Button();
            packetcntlabel14 = new Label();
            rtspignorecntlabel13 = new Label();
            label13 = new Label();
            label12 = new Label();
            destcntbutton29 = new Button();
            sourcecntbutton28 = new Button();
            destrawiplistBox2 = new ListBox();
            sourcerawiplistBox1 = new ListBox();
            pictureBox1 = new PictureBox();
            txtLocalIP = new TextBox();
            lstPacketInfo = new ListBox();
            lblStatus = new TextBox();
            network_richTextBox7 = new RichTextBox();
            tabPage4 = new TabPage();
            regist_richTextBox7 = new RichTextBox();
            apihookdetect = new TabPage();
            apihook_richTextBox7 = new RichTextBox();
            button27 = new Button();
            button23 = new Button();
            richTextBox6 = new RichTextBox();
            richTextBox5 = new RichTextBox();
            Api_targetprocess_textBox6 = new TextBox();
            api_hook_function_richTextBox5 = new RichTextBox();
            Api_hook_file_comboBox1 = new ComboBox();
            button21 = new Button();
            richTextBox4 = new RichTextBox();
            label9 = new Label();
            apistarupregirichTextBox4 = new RichTextBox();
            Apistartupregiterminatebutton21 = new Button();
            APIhookdetectbutton21 = new Button();
            programupgradebutton21 = new Button();
            processkillbutton23 = new Button();
            windowfirewallkillbutton27 = new Button();
            servicekillbutton28 = new Button();
            startupregikillbutton29 = new Button();
            richTextBox7 = new RichTextBox();
            dnscheckBox1 = new CheckBox();
            httpcheckBox2 = new CheckBox();
            rtspcheckBox3 = new CheckBox();
            etccheckBox4 = new CheckBox();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)adpictureBox1).BeginInit();
            tabControl1.SuspendLayout();
            tabPage6.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage5.SuspendLayout();
            winfirewall.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabPage4.SuspendLayout();
            apihookdetect.SuspendLayout();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Location = new Point(27, 23);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(100, 23);
            textBox1.TabIndex = 0;
            // 
            // richTextBox1
            // 
            richTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richTextBox1.Location = new Point(462, 222);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(547, 600);
            richTextBox1.TabIndex = 1;
            richTextBox1.Text = "";
            richTextBox1.MouseDoubleClick += richTextBox1_MouseDoubleClick;
            // 
            // button1
            // 
            button1.Location = new Point(27, 52);
            button1.Name = "button1";
            button1.Size = new Size(100, 23);
            button1.TabIndex = 2;
            button1.Text = "showhidden";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Location = new Point(27, 81);
            button2.Name = "button2";
            button2.Size = new Size(100, 23);
            button2.TabIndex = 3;
            button2.Text = "showhwnd";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // button3
            // 
            button3.Location = new Point(27, 110);
            button3.Name = "button3";
            button3.Size = new Size(100, 23);
            button3.TabIndex = 4;
            button3.Text = "closehwnd";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // button4
            // 
            button4.Location = new Point(27, 139);
            button4.Name = "button4";
            button4.Size = new Size(100, 23);
            button4.TabIndex = 5;
            button4.Text = "textbox1 kill";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // 
            // button5
            // 
            button5.Location = new Point(27, 168);
            button5.Name = "button5";
            button5.Size = new Size(100, 23);
            button5.TabIndex = 6;
            button5.Text = "txt hwnd kill";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // button6
            // 
            button6.Location = new Point(27, 197);
            button6.Name = "button6";
            button6.Size = new Size(100, 23);
            button6.TabIndex = 7;
            button6.Text = "kill all hidden";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // 
            // button7
            // 
            button7.Location = new Point(73, 174);
            button7.Name = "button7";
            button7.Size = new Size(144, 23);
            button7.TabIndex = 8;
            button7.Text = "list regist of service";
            button7.UseVisualStyleBackColor = true;
            button7.Click += button7_Click;
            // 
            // button8
            // 
            button8.Location = new Point(6, 167);
            button8.Name = "button8";
            button8.Size = new Size(100, 23);
            button8.TabIndex = 9;
            button8.Text = "TCP connection";
            button8.UseVisualStyleBackColor = true;
            button8.Click += button8_Click;
            // 
            // button9
            // 
            button9.Location = new Point(6, 196);
            button9.Name = "button9";
            button9.Size = new Size(100, 23);
            button9.TabIndex = 10;
            button9.Text = "TCP Listening";
            button9.UseVisualStyleBackColor = true;
            button9.Click += button9_Click;
            // 
            // button10
            // 
            button10.Location = new Point(6, 225);
            button10.Name = "button10";
            button10.Size = new Size(100, 23);
            button10.TabIndex = 11;
            button10.Text = "UDP Listening";
            button10.UseVisualStyleBackColor = true;
            button10.Click += button10_Click;
            // 
            // button11
            // 
            button11.Location = new Point(6, 254);
            button11.Name = "button11";
            button11.Size = new Size(100, 23);
            button11.TabIndex = 12;
            button11.Text = "GetUnicast";
            button11.UseVisualStyleBackColor = true;
            button11.Click += button11_Click;
            // 
            // button12
            // 
            button12.Location = new Point(6, 0);
            button12.Name = "button12";
            button12.Size = new Size(158, 23);
            button12.TabIndex = 13;
            button12.Text = "listen start exe auto block";
            button12.UseVisualStyleBackColor = true;
            button12.Click += button12_Click;
            // 
            // button13
            // 
            button13.Location = new Point(6, 315);
            button13.Name = "button13";
            button13.Size = new Size(100, 23);
            button13.TabIndex = 14;
            button13.Text = "GetunicastOther";
            button13.UseVisualStyleBackColor = true;
            button13.Click += button13_Click;
            // 
            // EnableScreen
            // 
            EnableScreen.Location = new Point(3, 55);
            EnableScreen.Name = "EnableScreen";
            EnableScreen.Size = new Size(100, 23);
            EnableScreen.TabIndex = 15;
            EnableScreen.Text = "EnableScreen";
            EnableScreen.UseVisualStyleBackColor = true;
            EnableScreen.Click += EnableScreen_Click;
            // 
            // DisableScreen
            // 
            DisableScreen.Location = new Point(3, 84);
            DisableScreen.Name = "DisableScreen";
            DisableScreen.Size = new Size(100, 23);
            DisableScreen.TabIndex = 15;
            DisableScreen.Text = "DisableScreen";
            DisableScreen.UseVisualStyleBackColor = true;
            DisableScreen.Click += DisableScreen_Click;
            // 
            // textBox2
            // 
            textBox2.Location = new Point(3, 26);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(97, 23);
            textBox2.TabIndex = 16;
            // 
            // panel1
            // 
            panel1.Controls.Add(button19);
            panel1.Controls.Add(button18);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(textBox2);
            panel1.Controls.Add(DisableScreen);
            panel1.Controls.Add(EnableScreen);
            panel1.Location = new Point(133, 23);
            panel1.Name = "panel1";
            panel1.Size = new Size(107, 170);
            panel1.TabIndex = 17;
            // 
            // button19
            // 
            button19.Location = new Point(3, 141);
            button19.Name = "button19";
            button19.Size = new Size(100, 23);
            button19.TabIndex = 19;
            button19.Text = "Hide Hwnd";
            button19.UseVisualStyleBackColor = true;
            button19.Click += button19_Click;
            // 
            // button18
            // 
            button18.Location = new Point(3, 112);
            button18.Name = "button18";
            button18.Size = new Size(100, 23);
            button18.TabIndex = 18;
            button18.Text = "Show Hwnd";
            button18.UseVisualStyleBackColor = true;
            button18.Click += button18_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 8);
            label1.Name = "label1";
            label1.Size = new Size(37, 15);
            label1.TabIndex = 17;
            label1.Text = "hwnd";
            // 
            // button14
            // 
            button14.Location = new Point(112, 196);
            button14.Name = "button14";
            button14.Size = new Size(100, 23);
            button14.TabIndex = 18;
            button14.Text = "Tcp LIs BLOCK";
            button14.UseVisualStyleBackColor = true;
            button14.Click += button14_Click;
            // 
            // button15
            // 
            button15.Location = new Point(112, 225);
            button15.Name = "button15";
            button15.Size = new Size(100, 23);
            button15.TabIndex = 19;
            button15.Text = "Udp BLOCK";
            button15.UseVisualStyleBackColor = true;
            button15.Click += button15_Click;
            // 
            // button16
            // 
            button16.Location = new Point(112, 167);
            button16.Name = "button16";
            button16.Size = new Size(100, 23);
            button16.TabIndex = 20;
            button16.Text = "Tcp con Block";
            button16.UseVisualStyleBackColor = true;
            button16.Click += button16_Click;
            // 
            // button17
            // 
            button17.Location = new Point(6, 443);
            button17.Name = "button17";
            button17.Size = new Size(100, 23);
            button17.TabIndex = 21;
            button17.Text = "raw capture";
            button17.UseVisualStyleBackColor = true;
            button17.Click += button17_Click;
            // 
            // button20
            // 
            button20.Location = new Point(112, 283);
            button20.Name = "button20";
            button20.Size = new Size(100, 23);
            button20.TabIndex = 22;
            button20.Text = "Tx Inc DEP";
            button20.UseVisualStyleBackColor = true;
            button20.Click += button20_Click;
            // 
            // textBox3
            // 
            textBox3.Location = new Point(112, 254);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(100, 23);
            textBox3.TabIndex = 23;
            // 
            // netstat
            // 
            netstat.Location = new Point(6, 344);
            netstat.Name = "netstat";
            netstat.Size = new Size(100, 23);
            netstat.TabIndex = 24;
            netstat.Text = "netstat";
            netstat.UseVisualStyleBackColor = true;
            netstat.Click += netstat_Click;
            // 
            // netanalyse
            // 
            netanalyse.Location = new Point(6, 373);
            netanalyse.Name = "netanalyse";
            netanalyse.Size = new Size(100, 23);
            netanalyse.TabIndex = 25;
            netanalyse.Text = "netanalyse";
            netanalyse.UseVisualStyleBackColor = true;
            netanalyse.Click += netanalyse_Click;
            // 
            // textBox4
            // 
            textBox4.Location = new Point(6, 12);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(442, 23);
            textBox4.TabIndex = 26;
            textBox4.Text = @"(?<protocol>\S+)\s+(?<local_addr>[\d.:]+):(?<local_port>\d+)\s+(?<remote_addr>[\d.:]+):(?<remote_port>\d+)\s+(?<state>\w+)\s+(?<pid>\d+)\s+(?<process_name>.+)";
            // 
            // textBox5
            // 
            textBox5.Location = new Point(6, 41);
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(442, 23);
            textBox5.TabIndex = 27;
            textBox5.Text = resources.GetString("textBox5.Text");
            // 
            // querytextBox
            // 
            querytextBox.Location = new Point(219, 167);
            querytextBox.Name = "querytextBox";
            querytextBox.Size = new Size(210, 23);
            querytextBox.TabIndex = 28;
            // 
            // querycomboBox
            // 
            querycomboBox.FormattingEnabled = true;
            querycomboBox.Location = new Point(219, 138);
            querycomboBox.Name = "querycomboBox";
            querycomboBox.Size = new Size(210, 23);
            querycomboBox.TabIndex = 29;
            querycomboBox.Text = "Query Combo";
            querycomboBox.SelectedIndexChanged += querycomboBox_SelectedIndexChanged;
            // 
            // queryluanchbtn
            // 
            queryluanchbtn.Location = new Point(219, 196);
            queryluanchbtn.Name = "queryluanchbtn";
            queryluanchbtn.Size = new Size(210, 23);
            queryluanchbtn.TabIndex = 30;
            queryluanchbtn.Text = "Luanch";
            queryluanchbtn.UseVisualStyleBackColor = true;
            queryluanchbtn.Click += queryluanchbtn_Click;
            // 
            // listprocessbtn
            // 
            listprocessbtn.Location = new Point(219, 225);
            listprocessbtn.Name = "listprocessbtn";
            listprocessbtn.Size = new Size(75, 23);
            listprocessbtn.TabIndex = 31;
            listprocessbtn.Text = "listprocess";
            listprocessbtn.UseVisualStyleBackColor = true;
            listprocessbtn.Click += listprocessbtn_Click;
            // 
            // processidipbtn
            // 
            processidipbtn.Location = new Point(300, 225);
            processidipbtn.Name = "processidipbtn";
            processidipbtn.Size = new Size(129, 23);
            processidipbtn.TabIndex = 32;
            processidipbtn.Text = "processid ip";
            processidipbtn.UseVisualStyleBackColor = true;
            processidipbtn.Click += processidipbtn_Click;
            // 
            // Udptablebtn
            // 
            Udptablebtn.Location = new Point(300, 254);
            Udptablebtn.Name = "Udptablebtn";
            Udptablebtn.Size = new Size(75, 23);
            Udptablebtn.TabIndex = 33;
            Udptablebtn.Text = "Udp Table";
            Udptablebtn.UseVisualStyleBackColor = true;
            Udptablebtn.Click += Udptablebtn_Click;
            // 
            // adpictureBox1
            // 
            adpictureBox1.Location = new Point(12, 12);
            adpictureBox1.Name = "adpictureBox1";
            adpictureBox1.Size = new Size(242, 50);
            adpictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            adpictureBox1.TabIndex = 34;
            adpictureBox1.TabStop = false;
            adpictureBox1.Click += adpictureBox1_Click;
            // 
            // adchangebtn
            // 
            adchangebtn.Location = new Point(260, 12);
            adchangebtn.Name = "adchangebtn";
            adchangebtn.Size = new Size(75, 50);
            adchangebtn.TabIndex = 35;
            adchangebtn.Text = "Adchange";
            adchangebtn.UseVisualStyleBackColor = true;
            adchangebtn.Click += adchangebtn_Click;
            // 
            // processidkillbutton21
            // 
            processidkillbutton21.Location = new Point(170, 0);
            processidkillbutton21.Name = "processidkillbutton21";
            processidkillbutton21.Size = new Size(128, 23);
            processidkillbutton21.TabIndex = 36;
            processidkillbutton21.Text = "last process kill";
            processidkillbutton21.UseVisualStyleBackColor = true;
            processidkillbutton21.Click += processidkillbutton21_Click;
            // 
            // registrymonitorbutton21
            // 
            registrymonitorbutton21.Enabled = false;
            registrymonitorbutton21.Location = new Point(73, 122);
            registrymonitorbutton21.Name = "registrymonitorbutton21";
            registrymonitorbutton21.Size = new Size(144, 23);
            registrymonitorbutton21.TabIndex = 37;
            registrymonitorbutton21.Text = "registry monitor";
            registrymonitorbutton21.UseVisualStyleBackColor = true;
            registrymonitorbutton21.Click += registrymonitorbutton21_Click;
            // 
            // blockcheckedListBox
            // 
            blockcheckedListBox.FormattingEnabled = true;
            blockcheckedListBox.HorizontalScrollbar = true;
            blockcheckedListBox.Location = new Point(6, 284);
            blockcheckedListBox.Name = "blockcheckedListBox";
            blockcheckedListBox.Size = new Size(444, 238);
            blockcheckedListBox.TabIndex = 38;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(6, 34);
            label2.Name = "label2";
            label2.Size = new Size(92, 15);
            label2.TabIndex = 39;
            label2.Text = "allowed process";
            // 
            // allowcheckedListBox
            // 
            allowcheckedListBox.FormattingEnabled = true;
            allowcheckedListBox.HorizontalScrollbar = true;
            allowcheckedListBox.Location = new Point(6, 52);
            allowcheckedListBox.Name = "allowcheckedListBox";
            allowcheckedListBox.Size = new Size(444, 202);
            allowcheckedListBox.TabIndex = 40;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(6, 266);
            label3.Name = "label3";
            label3.Size = new Size(93, 15);
            label3.TabIndex = 39;
            label3.Text = "blocked process";
            // 
            // allowbutton21
            // 
            allowbutton21.Location = new Point(292, 258);
            allowbutton21.Name = "allowbutton21";
            allowbutton21.Size = new Size(158, 23);
            allowbutton21.TabIndex = 41;
            allowbutton21.Text = "<<< allow";
            allowbutton21.UseVisualStyleBackColor = true;
            allowbutton21.Click += allowbutton21_Click;
            // 
            // blockbutton22
            // 
            blockbutton22.Location = new Point(128, 258);
            blockbutton22.Name = "blockbutton22";
            blockbutton22.Size = new Size(158, 23);
            blockbutton22.TabIndex = 41;
            blockbutton22.Text = "block >>>";
            blockbutton22.UseVisualStyleBackColor = true;
            blockbutton22.Click += blockbutton22_Click;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage6);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(winfirewall);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(apihookdetect);
            tabControl1.Location = new Point(12, 68);
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1023, 870);
            tabControl1.TabIndex = 42;
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(cellltextBox11);
            tabPage6.Controls.Add(emailtxt);
            tabPage6.Controls.Add(realipaddrtxt);
            tabPage6.Controls.Add(loginpage_dllcheck_richTextBox5);
            tabPage6.Controls.Add(DllCheckButton);
            tabPage6.Location = new Point(4, 24);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new Size(1015, 842);
            tabPage6.TabIndex = 7;
            tabPage6.Text = "Main";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // cellltextBox11
            // 
            cellltextBox11.Location = new Point(395, 3);
            cellltextBox11.Name = "cellltextBox11";
            cellltextBox11.Size = new Size(100, 23);
            cellltextBox11.TabIndex = 4;
            // 
            // emailtxt
            // 
            emailtxt.Location = new Point(289, 3);
            emailtxt.Name = "emailtxt";
            emailtxt.Size = new Size(100, 23);
            emailtxt.TabIndex = 3;
            // 
            // realipaddrtxt
            // 
            realipaddrtxt.AutoSize = true;
            realipaddrtxt.Location = new Point(165, 7);
            realipaddrtxt.Name = "realipaddrtxt";
            realipaddrtxt.Size = new Size(46, 15);
            realipaddrtxt.TabIndex = 2;
            realipaddrtxt.Text = "label14";
            // 
            // loginpage_dllcheck_richTextBox5
            // 
            loginpage_dllcheck_richTextBox5.Location = new Point(3, 32);
            loginpage_dllcheck_richTextBox5.Name = "loginpage_dllcheck_richTextBox5";
            loginpage_dllcheck_richTextBox5.Size = new Size(1009, 805);
            loginpage_dllcheck_richTextBox5.TabIndex = 1;
            loginpage_dllcheck_richTextBox5.Text = "";
            // 
            // DllCheckButton
            // 
            DllCheckButton.BackColor = Color.FromArgb(192, 192, 255);
            DllCheckButton.Location = new Point(3, 3);
            DllCheckButton.Name = "DllCheckButton";
            DllCheckButton.Size = new Size(103, 23);
            DllCheckButton.TabIndex = 0;
            DllCheckButton.Text = "self dll check";
            DllCheckButton.UseVisualStyleBackColor = false;
            DllCheckButton.Click += DllCheckButton_Click;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(listcheckbutton28);
            tabPage2.Controls.Add(blacklistterminatebutton28);
            tabPage2.Controls.Add(blacklistremovebutton29);
            tabPage2.Controls.Add(label11);
            tabPage2.Controls.Add(blacklistaddbutton28);
            tabPage2.Controls.Add(blacklisttextBox6);
            tabPage2.Controls.Add(pidnameblacklistBox1);
            tabPage2.Controls.Add(lastpidtextBox6);
            tabPage2.Controls.Add(label6);
            tabPage2.Controls.Add(label5);
            tabPage2.Controls.Add(richTextBox2);
            tabPage2.Controls.Add(parentpidcheckedListBox);
            tabPage2.Controls.Add(loadallowbutton22);
            tabPage2.Controls.Add(label4);
            tabPage2.Controls.Add(saveallowbutton21);
            tabPage2.Controls.Add(richTextBox1);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(blockbutton22);
            tabPage2.Controls.Add(button12);
            tabPage2.Controls.Add(allowbutton21);
            tabPage2.Controls.Add(processidkillbutton21);
            tabPage2.Controls.Add(allowcheckedListBox);
            tabPage2.Controls.Add(blockcheckedListBox);
            tabPage2.Controls.Add(label3);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(1015, 842);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "CancelProc";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // listcheckbutton28
            // 
            listcheckbutton28.Location = new Point(719, 24);
            listcheckbutton28.Name = "listcheckbutton28";
            listcheckbutton28.Size = new Size(75, 23);
            listcheckbutton28.TabIndex = 55;
            listcheckbutton28.Text = "list check";
            listcheckbutton28.UseVisualStyleBackColor = true;
            listcheckbutton28.Click += listcheckbutton28_Click;
            // 
            // blacklistterminatebutton28
            // 
            blacklistterminatebutton28.Location = new Point(800, 24);
            blacklistterminatebutton28.Name = "blacklistterminatebutton28";
            blacklistterminatebutton28.Size = new Size(139, 23);
            blacklistterminatebutton28.TabIndex = 54;
            blacklistterminatebutton28.Text = "black list terminate";
            blacklistterminatebutton28.UseVisualStyleBackColor = true;
            blacklistterminatebutton28.Click += blacklistterminatebutton28_Click;
            // 
            // blacklistremovebutton29
            // 
            blacklistremovebutton29.Location = new Point(945, 24);
            blacklistremovebutton29.Name = "blacklistremovebutton29";
            blacklistremovebutton29.Size = new Size(64, 23);
            blacklistremovebutton29.TabIndex = 53;
            blacklistremovebutton29.Text = "remove";
            blacklistremovebutton29.UseVisualStyleBackColor = true;
            blacklistremovebutton29.Click += blacklistremovebutton29_Click;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(462, 34);
            label11.Name = "label11";
            label11.Size = new Size(136, 15);
            label11.TabIndex = 52;
            label11.Text = "start terminate black list";
            // 
            // blacklistaddbutton28
            // 
            blacklistaddbutton28.Location = new Point(945, 0);
            blacklistaddbutton28.Name = "blacklistaddbutton28";
            blacklistaddbutton28.Size = new Size(64, 23);
            blacklistaddbutton28.TabIndex = 51;
            blacklistaddbutton28.Text = "add";
            blacklistaddbutton28.UseVisualStyleBackColor = true;
            blacklistaddbutton28.Click += blacklistaddbutton28_Click;
            // 
            // blacklisttextBox6
            // 
            blacklisttextBox6.Location = new Point(462, 0);
            blacklisttextBox6.Name = "blacklisttextBox6";
            blacklisttextBox6.Size = new Size(477, 23);
            blacklisttextBox6.TabIndex = 50;
            // 
            // pidnameblacklistBox1
            // 
            pidnameblacklistBox1.FormattingEnabled = true;
            pidnameblacklistBox1.ItemHeight = 15;
            pidnameblacklistBox1.Items.AddRange(new object[] { "IntelCpHeciSvc.exe", "dllhost.exe", "RuntimeBroker.exe" });
            pidnameblacklistBox1.Location = new Point(462, 52);
            pidnameblacklistBox1.Name = "pidnameblacklistBox1";
            pidnameblacklistBox1.Size = new Size(547, 139);
            pidnameblacklistBox1.TabIndex = 49;
            // 
            // lastpidtextBox6
            // 
            lastpidtextBox6.Location = new Point(219, 26);
            lastpidtextBox6.Name = "lastpidtextBox6";
            lastpidtextBox6.Size = new Size(79, 23);
            lastpidtextBox6.TabIndex = 48;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(170, 32);
            label6.Name = "label6";
            label6.Size = new Size(46, 15);
            label6.TabIndex = 47;
            label6.Text = "last pid";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 544);
            label5.Name = "label5";
            label5.Size = new Size(104, 15);
            label5.TabIndex = 46;
            label5.Text = "Parent process list";
            // 
            // richTextBox2
            // 
            richTextBox2.Location = new Point(6, 734);
            richTextBox2.Name = "richTextBox2";
            richTextBox2.Size = new Size(444, 88);
            richTextBox2.TabIndex = 45;
            richTextBox2.Text = "considering with  block by \n parent pid   owner   port  etc etc....\n커널과 유이에프아이세계";
            // 
            // parentpidcheckedListBox
            // 
            parentpidcheckedListBox.FormattingEnabled = true;
            parentpidcheckedListBox.HorizontalScrollbar = true;
            parentpidcheckedListBox.Location = new Point(6, 562);
            parentpidcheckedListBox.Name = "parentpidcheckedListBox";
            parentpidcheckedListBox.Size = new Size(444, 166);
            parentpidcheckedListBox.TabIndex = 44;
            // 
            // loadallowbutton22
            // 
            loadallowbutton22.Location = new Point(344, 24);
            loadallowbutton22.Name = "loadallowbutton22";
            loadallowbutton22.Size = new Size(106, 23);
            loadallowbutton22.TabIndex = 43;
            loadallowbutton22.Text = "load allow list";
            loadallowbutton22.UseVisualStyleBackColor = true;
            loadallowbutton22.Click += loadallowbutton22_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(462, 204);
            label4.Name = "label4";
            label4.Size = new Size(70, 15);
            label4.TabIndex = 43;
            label4.Text = "System Log";
            // 
            // saveallowbutton21
            // 
            saveallowbutton21.Location = new Point(344, 0);
            saveallowbutton21.Name = "saveallowbutton21";
            saveallowbutton21.Size = new Size(106, 23);
            saveallowbutton21.TabIndex = 42;
            saveallowbutton21.Text = "save allow list";
            saveallowbutton21.UseVisualStyleBackColor = true;
            saveallowbutton21.Click += saveallowbutton21_Click;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(unhookallbutton28);
            tabPage1.Controls.Add(HWND_richTextBox7);
            tabPage1.Controls.Add(process_list_button28);
            tabPage1.Controls.Add(Hwnd_Process_checkedListBox1);
            tabPage1.Controls.Add(label10);
            tabPage1.Controls.Add(button1);
            tabPage1.Controls.Add(panel1);
            tabPage1.Controls.Add(textBox1);
            tabPage1.Controls.Add(button2);
            tabPage1.Controls.Add(button6);
            tabPage1.Controls.Add(button3);
            tabPage1.Controls.Add(button5);
            tabPage1.Controls.Add(button4);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(1015, 842);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "HWND";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // unhookallbutton28
            // 
            unhookallbutton28.Location = new Point(27, 226);
            unhookallbutton28.Name = "unhookallbutton28";
            unhookallbutton28.Size = new Size(100, 23);
            unhookallbutton28.TabIndex = 22;
            unhookallbutton28.Text = "show hook all";
            unhookallbutton28.UseVisualStyleBackColor = true;
            unhookallbutton28.Click += unhookallbutton28_Click;
            // 
            // HWND_richTextBox7
            // 
            HWND_richTextBox7.Location = new Point(438, 23);
            HWND_richTextBox7.Name = "HWND_richTextBox7";
            HWND_richTextBox7.Size = new Size(571, 813);
            HWND_richTextBox7.TabIndex = 21;
            HWND_richTextBox7.Text = "";
            // 
            // process_list_button28
            // 
            process_list_button28.Location = new Point(27, 273);
            process_list_button28.Name = "process_list_button28";
            process_list_button28.Size = new Size(100, 23);
            process_list_button28.TabIndex = 20;
            process_list_button28.Text = "process_List";
            process_list_button28.UseVisualStyleBackColor = true;
            process_list_button28.Click += process_list_button28_Click;
            // 
            // Hwnd_Process_checkedListBox1
            // 
            Hwnd_Process_checkedListBox1.FormattingEnabled = true;
            Hwnd_Process_checkedListBox1.HorizontalScrollbar = true;
            Hwnd_Process_checkedListBox1.Location = new Point(27, 302);
            Hwnd_Process_checkedListBox1.Name = "Hwnd_Process_checkedListBox1";
            Hwnd_Process_checkedListBox1.Size = new Size(393, 256);
            Hwnd_Process_checkedListBox1.TabIndex = 19;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(133, 201);
            label10.Name = "label10";
            label10.Size = new Size(307, 15);
            label10.TabIndex = 18;
            label10.Text = "terminated some hacks once upon a time  but not now";
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(Service_richTextBox7);
            tabPage5.Controls.Add(svc_list_all_button23);
            tabPage5.Controls.Add(svcrichTextBox5);
            tabPage5.Controls.Add(richTextBox3);
            tabPage5.Controls.Add(label7);
            tabPage5.Controls.Add(servuce_unintstall_interval_textBox6);
            tabPage5.Controls.Add(serviceautoremoveagainbutton24);
            tabPage5.Controls.Add(servicesremovedlistcheckedListBox1);
            tabPage5.Controls.Add(servicecheckedListBox1);
            tabPage5.Controls.Add(service_uninstall_button23);
            tabPage5.Controls.Add(button22);
            tabPage5.Controls.Add(service_list_button21);
            tabPage5.Location = new Point(4, 24);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(1015, 842);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Service";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // Service_richTextBox7
            // 
            Service_richTextBox7.Location = new Point(459, 3);
            Service_richTextBox7.Name = "Service_richTextBox7";
            Service_richTextBox7.Size = new Size(553, 834);
            Service_richTextBox7.TabIndex = 12;
            Service_richTextBox7.Text = "";
            // 
            // svc_list_all_button23
            // 
            svc_list_all_button23.Location = new Point(165, 3);
            svc_list_all_button23.Name = "svc_list_all_button23";
            svc_list_all_button23.Size = new Size(75, 23);
            svc_list_all_button23.TabIndex = 11;
            svc_list_all_button23.Text = "list all";
            svc_list_all_button23.UseVisualStyleBackColor = true;
            svc_list_all_button23.Click += svc_list_all_button23_Click;
            // 
            // svcrichTextBox5
            // 
            svcrichTextBox5.Location = new Point(3, 32);
            svcrichTextBox5.Name = "svcrichTextBox5";
            svcrichTextBox5.Size = new Size(450, 48);
            svcrichTextBox5.TabIndex = 10;
            svcrichTextBox5.Text = "서비스 잘못 날리면 윈도우 재설치해야됩니다.\nif service wrong uninstall can cause reinstall window";
            // 
            // richTextBox3
            // 
            richTextBox3.Location = new Point(3, 384);
            richTextBox3.Name = "richTextBox3";
            richTextBox3.Size = new Size(450, 52);
            richTextBox3.TabIndex = 9;
            richTextBox3.Text = "Not ready down function";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(397, 446);
            label7.Name = "label7";
            label7.Size = new Size(50, 15);
            label7.TabIndex = 8;
            label7.Text = "Minutes";
            // 
            // servuce_unintstall_interval_textBox6
            // 
            servuce_unintstall_interval_textBox6.Location = new Point(346, 442);
            servuce_unintstall_interval_textBox6.Name = "servuce_unintstall_interval_textBox6";
            servuce_unintstall_interval_textBox6.Size = new Size(45, 23);
            servuce_unintstall_interval_textBox6.TabIndex = 7;
            servuce_unintstall_interval_textBox6.Text = "15";
            // 
            // serviceautoremoveagainbutton24
            // 
            serviceautoremoveagainbutton24.Location = new Point(165, 442);
            serviceautoremoveagainbutton24.Name = "serviceautoremoveagainbutton24";
            serviceautoremoveagainbutton24.Size = new Size(175, 23);
            serviceautoremoveagainbutton24.TabIndex = 6;
            serviceautoremoveagainbutton24.Text = "Auto check remove interval";
            serviceautoremoveagainbutton24.UseVisualStyleBackColor = true;
            serviceautoremoveagainbutton24.Click += serviceautoremoveagainbutton24_Click;
            // 
            // servicesremovedlistcheckedListBox1
            // 
            servicesremovedlistcheckedListBox1.FormattingEnabled = true;
            servicesremovedlistcheckedListBox1.HorizontalScrollbar = true;
            servicesremovedlistcheckedListBox1.Location = new Point(3, 471);
            servicesremovedlistcheckedListBox1.Name = "servicesremovedlistcheckedListBox1";
            servicesremovedlistcheckedListBox1.Size = new Size(450, 184);
            servicesremovedlistcheckedListBox1.TabIndex = 4;
            // 
            // servicecheckedListBox1
            // 
            servicecheckedListBox1.FormattingEnabled = true;
            servicecheckedListBox1.HorizontalScrollbar = true;
            servicecheckedListBox1.Location = new Point(3, 86);
            servicecheckedListBox1.Name = "servicecheckedListBox1";
            servicecheckedListBox1.Size = new Size(450, 292);
            servicecheckedListBox1.TabIndex = 3;
            // 
            // service_uninstall_button23
            // 
            service_uninstall_button23.Location = new Point(244, 3);
            service_uninstall_button23.Name = "service_uninstall_button23";
            service_uninstall_button23.Size = new Size(75, 23);
            service_uninstall_button23.TabIndex = 2;
            service_uninstall_button23.Text = "uninstall";
            service_uninstall_button23.UseVisualStyleBackColor = true;
            service_uninstall_button23.Click += service_uninstall_button23_Click;
            // 
            // button22
            // 
            button22.Location = new Point(84, 3);
            button22.Name = "button22";
            button22.Size = new Size(75, 23);
            button22.TabIndex = 1;
            button22.Text = "list not run";
            button22.UseVisualStyleBackColor = true;
            button22.Click += button22_Click;
            // 
            // service_list_button21
            // 
            service_list_button21.Location = new Point(3, 3);
            service_list_button21.Name = "service_list_button21";
            service_list_button21.Size = new Size(75, 23);
            service_list_button21.TabIndex = 0;
            service_list_button21.Text = "list run";
            service_list_button21.UseVisualStyleBackColor = true;
            service_list_button21.Click += service_list_button21_Click;
            // 
            // winfirewall
            // 
            winfirewall.Controls.Add(wf_richTextBox7);
            winfirewall.Controls.Add(wflabel9);
            winfirewall.Controls.Add(wfkeepdelminutestextBox7);
            winfirewall.Controls.Add(wfkeepdelminutestbutton27);
            winfirewall.Controls.Add(WFdeleteselectedrulebutton27);
            winfirewall.Controls.Add(label8);
            winfirewall.Controls.Add(wfluangagesetcomboBox1);
            winfirewall.Controls.Add(button26);
            winfirewall.Controls.Add(button25);
            winfirewall.Controls.Add(button24);
            winfirewall.Controls.Add(wfremoveallrulebutton21);
            winfirewall.Controls.Add(wfshowcheckedListBox1);
            winfirewall.Controls.Add(wfshowoutrulebutton21);
            winfirewall.Controls.Add(wfshowrulebutton21);
            winfirewall.Controls.Add(wfblocklistbutton21);
            winfirewall.Controls.Add(wflistopenportsbutton21);
            winfirewall.Controls.Add(wfprogramcheckedListBox2);
            winfirewall.Controls.Add(wfpidportcheckedListBox1);
            winfirewall.Location = new Point(4, 24);
            winfirewall.Name = "winfirewall";
            winfirewall.Size = new Size(1015, 842);
            winfirewall.TabIndex = 5;
            winfirewall.Text = "winfirewall";
            winfirewall.UseVisualStyleBackColor = true;
            // 
            // wf_richTextBox7
            // 
            wf_richTextBox7.Location = new Point(459, 3);
            wf_richTextBox7.Name = "wf_richTextBox7";
            wf_richTextBox7.Size = new Size(553, 834);
            wf_richTextBox7.TabIndex = 17;
            wf_richTextBox7.Text = "";
            // 
            // wflabel9
            // 
            wflabel9.AutoSize = true;
            wflabel9.Location = new Point(370, 787);
            wflabel9.Name = "wflabel9";
            wflabel9.Size = new Size(50, 15);
            wflabel9.TabIndex = 16;
            wflabel9.Text = "Minutes";
            // 
            // wfkeepdelminutestextBox7
            // 
            wfkeepdelminutestextBox7.Location = new Point(325, 783);
            wfkeepdelminutestextBox7.Name = "wfkeepdelminutestextBox7";
            wfkeepdelminutestextBox7.Size = new Size(39, 23);
            wfkeepdelminutestextBox7.TabIndex = 15;
            wfkeepdelminutestextBox7.Text = "15";
            wfkeepdelminutestextBox7.TextAlign = HorizontalAlignment.Center;
            // 
            // wfkeepdelminutestbutton27
            // 
            wfkeepdelminutestbutton27.Location = new Point(204, 782);
            wfkeepdelminutestbutton27.Name = "wfkeepdelminutestbutton27";
            wfkeepdelminutestbutton27.Size = new Size(115, 23);
            wfkeepdelminutestbutton27.TabIndex = 14;
            wfkeepdelminutestbutton27.Text = "keep delete rule";
            wfkeepdelminutestbutton27.UseVisualStyleBackColor = true;
            wfkeepdelminutestbutton27.Click += wfkeepdelminutestbutton27_Click;
            // 
            // WFdeleteselectedrulebutton27
            // 
            WFdeleteselectedrulebutton27.Location = new Point(3, 782);
            WFdeleteselectedrulebutton27.Name = "WFdeleteselectedrulebutton27";
            WFdeleteselectedrulebutton27.Size = new Size(195, 23);
            WFdeleteselectedrulebutton27.TabIndex = 13;
            WFdeleteselectedrulebutton27.Text = "delete WF selected rule";
            WFdeleteselectedrulebutton27.UseVisualStyleBackColor = true;
            WFdeleteselectedrulebutton27.Click += WFdeleteselectedrulebutton27_Click;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(204, 409);
            label8.Name = "label8";
            label8.Size = new Size(102, 15);
            label8.TabIndex = 12;
            label8.Text = "<= luanguage set";
            // 
            // wfluangagesetcomboBox1
            // 
            wfluangagesetcomboBox1.FormattingEnabled = true;
            wfluangagesetcomboBox1.Items.AddRange(new object[] { "437, eng 영어만", "51949, euc-kr 영어기본 한글지원", "949, korean 한글만", "65001, utf 8" });
            wfluangagesetcomboBox1.Location = new Point(3, 406);
            wfluangagesetcomboBox1.Name = "wfluangagesetcomboBox1";
            wfluangagesetcomboBox1.Size = new Size(195, 23);
            wfluangagesetcomboBox1.TabIndex = 11;
            wfluangagesetcomboBox1.Text = "select luanguage set";
            // 
            // button26
            // 
            button26.Enabled = false;
            button26.Location = new Point(115, 3);
            button26.Name = "button26";
            button26.Size = new Size(151, 23);
            button26.TabIndex = 10;
            button26.Text = "block system bound";
            button26.UseVisualStyleBackColor = true;
            // 
            // button25
            // 
            button25.Enabled = false;
            button25.Location = new Point(272, 32);
            button25.Name = "button25";
            button25.Size = new Size(181, 23);
            button25.TabIndex = 9;
            button25.Text = "open basic internet outbound";
            button25.UseVisualStyleBackColor = true;
            // 
            // button24
            // 
            button24.Enabled = false;
            button24.Location = new Point(272, 3);
            button24.Name = "button24";
            button24.Size = new Size(181, 23);
            button24.TabIndex = 8;
            button24.Text = "open basic internet inbound";
            button24.UseVisualStyleBackColor = true;
            // 
            // wfremoveallrulebutton21
            // 
            wfremoveallrulebutton21.Enabled = false;
            wfremoveallrulebutton21.Location = new Point(3, 3);
            wfremoveallrulebutton21.Name = "wfremoveallrulebutton21";
            wfremoveallrulebutton21.Size = new Size(106, 23);
            wfremoveallrulebutton21.TabIndex = 7;
            wfremoveallrulebutton21.Text = "remove all rule";
            wfremoveallrulebutton21.UseVisualStyleBackColor = true;
            wfremoveallrulebutton21.Click += wfremoveallrulebutton21_Click;
            // 
            // wfshowcheckedListBox1
            // 
            wfshowcheckedListBox1.FormattingEnabled = true;
            wfshowcheckedListBox1.HorizontalScrollbar = true;
            wfshowcheckedListBox1.Location = new Point(3, 466);
            wfshowcheckedListBox1.Name = "wfshowcheckedListBox1";
            wfshowcheckedListBox1.Size = new Size(450, 310);
            wfshowcheckedListBox1.TabIndex = 6;
            // 
            // wfshowoutrulebutton21
            // 
            wfshowoutrulebutton21.Location = new Point(204, 435);
            wfshowoutrulebutton21.Name = "wfshowoutrulebutton21";
            wfshowoutrulebutton21.Size = new Size(195, 23);
            wfshowoutrulebutton21.TabIndex = 5;
            wfshowoutrulebutton21.Text = "outbound show rule WF";
            wfshowoutrulebutton21.UseVisualStyleBackColor = true;
            wfshowoutrulebutton21.Click += wfshowoutrulebutton21_Click;
            // 
            // wfshowrulebutton21
            // 
            wfshowrulebutton21.Location = new Point(3, 435);
            wfshowrulebutton21.Name = "wfshowrulebutton21";
            wfshowrulebutton21.Size = new Size(195, 23);
            wfshowrulebutton21.TabIndex = 5;
            wfshowrulebutton21.Text = "inbound show rule WF";
            wfshowrulebutton21.UseVisualStyleBackColor = true;
            wfshowrulebutton21.Click += wfshowrulebutton21_Click;
            // 
            // wfblocklistbutton21
            // 
            wfblocklistbutton21.Location = new Point(244, 61);
            wfblocklistbutton21.Name = "wfblocklistbutton21";
            wfblocklistbutton21.Size = new Size(75, 23);
            wfblocklistbutton21.TabIndex = 3;
            wfblocklistbutton21.Text = "block list of ports";
            wfblocklistbutton21.UseVisualStyleBackColor = true;
            wfblocklistbutton21.Click += wfblocklistbutton21_Click;
            // 
            // wflistopenportsbutton21
            // 
            wflistopenportsbutton21.Location = new Point(3, 61);
            wflistopenportsbutton21.Name = "wflistopenportsbutton21";
            wflistopenportsbutton21.Size = new Size(106, 23);
            wflistopenportsbutton21.TabIndex = 2;
            wflistopenportsbutton21.Text = "list open ports";
            wflistopenportsbutton21.UseVisualStyleBackColor = true;
            wflistopenportsbutton21.Click += wflistopenportsbutton21_Click;
            // 
            // wfprogramcheckedListBox2
            // 
            wfprogramcheckedListBox2.FormattingEnabled = true;
            wfprogramcheckedListBox2.HorizontalScrollbar = true;
            wfprogramcheckedListBox2.Location = new Point(244, 90);
            wfprogramcheckedListBox2.Name = "wfprogramcheckedListBox2";
            wfprogramcheckedListBox2.Size = new Size(209, 310);
            wfprogramcheckedListBox2.TabIndex = 1;
            // 
            // wfpidportcheckedListBox1
            // 
            wfpidportcheckedListBox1.FormattingEnabled = true;
            wfpidportcheckedListBox1.HorizontalScrollbar = true;
            wfpidportcheckedListBox1.Location = new Point(3, 90);
            wfpidportcheckedListBox1.Name = "wfpidportcheckedListBox1";
            wfpidportcheckedListBox1.Size = new Size(235, 310);
            wfpidportcheckedListBox1.TabIndex = 0;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(etccheckBox4);
            tabPage3.Controls.Add(rtspcheckBox3);
            tabPage3.Controls.Add(httpcheckBox2);
            tabPage3.Controls.Add(dnscheckBox1);
            tabPage3.Controls.Add(networkcountonlycheckBox1);
            tabPage3.Controls.Add(flushlistbutton28);
            tabPage3.Controls.Add(rawcntbutton28);
            tabPage3.Controls.Add(packetcntlabel14);
            tabPage3.Controls.Add(rtspignorecntlabel13);
            tabPage3.Controls.Add(label13);
            tabPage3.Controls.Add(label12);
            tabPage3.Controls.Add(destcntbutton29);
            tabPage3.Controls.Add(sourcecntbutton28);
            tabPage3.Controls.Add(destrawiplistBox2);
            tabPage3.Controls.Add(sourcerawiplistBox1);
            tabPage3.Controls.Add(pictureBox1);
            tabPage3.Controls.Add(txtLocalIP);
            tabPage3.Controls.Add(lstPacketInfo);
            tabPage3.Controls.Add(lblStatus);
            tabPage3.Controls.Add(network_richTextBox7);
            tabPage3.Controls.Add(querycomboBox);
            tabPage3.Controls.Add(textBox4);
            tabPage3.Controls.Add(button8);
            tabPage3.Controls.Add(textBox5);
            tabPage3.Controls.Add(button9);
            tabPage3.Controls.Add(button10);
            tabPage3.Controls.Add(netanalyse);
            tabPage3.Controls.Add(Udptablebtn);
            tabPage3.Controls.Add(netstat);
            tabPage3.Controls.Add(button11);
            tabPage3.Controls.Add(textBox3);
            tabPage3.Controls.Add(button13);
            tabPage3.Controls.Add(processidipbtn);
            tabPage3.Controls.Add(button20);
            tabPage3.Controls.Add(button14);
            tabPage3.Controls.Add(button17);
            tabPage3.Controls.Add(listprocessbtn);
            tabPage3.Controls.Add(button15);
            tabPage3.Controls.Add(queryluanchbtn);
            tabPage3.Controls.Add(button16);
            tabPage3.Controls.Add(querytextBox);
            tabPage3.Location = new Point(4, 24);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(1015, 842);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Network";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // networkcountonlycheckBox1
            // 
            networkcountonlycheckBox1.AutoSize = true;
            networkcountonlycheckBox1.Checked = true;
            networkcountonlycheckBox1.CheckState = CheckState.Checked;
            networkcountonlycheckBox1.Location = new Point(122, 422);
            networkcountonlycheckBox1.Name = "networkcountonlycheckBox1";
            networkcountonlycheckBox1.Size = new Size(86, 19);
            networkcountonlycheckBox1.TabIndex = 47;
            networkcountonlycheckBox1.Text = "Count only";
            networkcountonlycheckBox1.UseVisualStyleBackColor = true;
            // 
            // flushlistbutton28
            // 
            flushlistbutton28.Location = new Point(314, 472);
            flushlistbutton28.Name = "flushlistbutton28";
            flushlistbutton28.Size = new Size(75, 23);
            flushlistbutton28.TabIndex = 46;
            flushlistbutton28.Text = "Flush list";
            flushlistbutton28.UseVisualStyleBackColor = true;
            flushlistbutton28.Click += flushlistbutton28_Click;
            // 
            // rawcntbutton28
            // 
            rawcntbutton28.Location = new Point(181, 471);
            rawcntbutton28.Name = "rawcntbutton28";
            rawcntbutton28.Size = new Size(100, 23);
            rawcntbutton28.TabIndex = 45;
            rawcntbutton28.Text = "raw count";
            rawcntbutton28.UseVisualStyleBackColor = true;
            rawcntbutton28.Click += rawcntbutton28_Click;
            // 
            // packetcntlabel14
            // 
            packetcntlabel14.AutoSize = true;
            packetcntlabel14.Location = new Point(329, 422);
            packetcntlabel14.Name = "packetcntlabel14";
            packetcntlabel14.Size = new Size(14, 15);
            packetcntlabel14.TabIndex = 44;
            packetcntlabel14.Text = "0";
            // 
            // rtspignorecntlabel13
            // 
            rtspignorecntlabel13.AutoSize = true;
            rtspignorecntlabel13.Location = new Point(329, 447);
            rtspignorecntlabel13.Name = "rtspignorecntlabel13";
            rtspignorecntlabel13.Size = new Size(14, 15);
            rtspignorecntlabel13.TabIndex = 44;
            rtspignorecntlabel13.Text = "0";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(228, 422);
            label13.Name = "label13";
            label13.Size = new Size(63, 15);
            label13.TabIndex = 43;
            label13.Text = "Packet cnt";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(228, 447);
            label12.Name = "label12";
            label12.Size = new Size(93, 15);
            label12.TabIndex = 43;
            label12.Text = "RTSP ignore cnt";
            // 
            // destcntbutton29
            // 
            destcntbutton29.Location = new Point(722, 472);
            destcntbutton29.Name = "destcntbutton29";
            destcntbutton29.Size = new Size(100, 23);
            destcntbutton29.TabIndex = 42;
            destcntbutton29.Text = "Dest Count";
            destcntbutton29.UseVisualStyleBackColor = true;
            destcntbutton29.Click += destcntbutton29_Click;
            // 
            // sourcecntbutton28
            // 
            sourcecntbutton28.Location = new Point(466, 472);
            sourcecntbutton28.Name = "sourcecntbutton28";
            sourcecntbutton28.Size = new Size(111, 23);
            sourcecntbutton28.TabIndex = 41;
            sourcecntbutton28.Text = "Source Count";
            sourcecntbutton28.UseVisualStyleBackColor = true;
            sourcecntbutton28.Click += sourcecntbutton28_Click;
            // 
            // destrawiplistBox2
            // 
            destrawiplistBox2.FormattingEnabled = true;
            destrawiplistBox2.ItemHeight = 15;
            destrawiplistBox2.Location = new Point(722, 501);
            destrawiplistBox2.Name = "destrawiplistBox2";
            destrawiplistBox2.Size = new Size(250, 334);
            destrawiplistBox2.TabIndex = 40;
            destrawiplistBox2.SelectedIndexChanged += destrawiplistBox2_SelectedIndexChanged;
            // 
            // sourcerawiplistBox1
            // 
            sourcerawiplistBox1.FormattingEnabled = true;
            sourcerawiplistBox1.ItemHeight = 15;
            sourcerawiplistBox1.Location = new Point(466, 501);
            sourcerawiplistBox1.Name = "sourcerawiplistBox1";
            sourcerawiplistBox1.Size = new Size(250, 334);
            sourcerawiplistBox1.TabIndex = 39;
            sourcerawiplistBox1.SelectedIndexChanged += sourcerawiplistBox1_SelectedIndexChanged;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(228, 283);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(220, 125);
            pictureBox1.TabIndex = 38;
            pictureBox1.TabStop = false;
            // 
            // txtLocalIP
            // 
            txtLocalIP.Location = new Point(122, 444);
            txtLocalIP.Name = "txtLocalIP";
            txtLocalIP.Size = new Size(100, 23);
            txtLocalIP.TabIndex = 37;
            // 
            // lstPacketInfo
            // 
            lstPacketInfo.FormattingEnabled = true;
            lstPacketInfo.HorizontalScrollbar = true;
            lstPacketInfo.ItemHeight = 15;
            lstPacketInfo.Location = new Point(6, 546);
            lstPacketInfo.Name = "lstPacketInfo";
            lstPacketInfo.Size = new Size(432, 289);
            lstPacketInfo.TabIndex = 36;
            lstPacketInfo.SelectedIndexChanged += lstPacketInfo_SelectedIndexChanged;
            // 
            // lblStatus
            // 
            lblStatus.Location = new Point(6, 472);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(159, 23);
            lblStatus.TabIndex = 35;
            // 
            // network_richTextBox7
            // 
            network_richTextBox7.Location = new Point(454, 12);
            network_richTextBox7.Name = "network_richTextBox7";
            network_richTextBox7.Size = new Size(558, 454);
            network_richTextBox7.TabIndex = 34;
            network_richTextBox7.Text = resources.GetString("network_richTextBox7.Text");
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(regist_richTextBox7);
            tabPage4.Controls.Add(registrymonitorbutton21);
            tabPage4.Controls.Add(button7);
            tabPage4.Location = new Point(4, 24);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(1015, 842);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Registry";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // regist_richTextBox7
            // 
            regist_richTextBox7.Location = new Point(353, 13);
            regist_richTextBox7.Name = "regist_richTextBox7";
            regist_richTextBox7.Size = new Size(659, 824);
            regist_richTextBox7.TabIndex = 38;
            regist_richTextBox7.Text = "";
            // 
            // apihookdetect
            // 
            apihookdetect.Controls.Add(apihook_richTextBox7);
            apihookdetect.Controls.Add(button27);
            apihookdetect.Controls.Add(button23);
            apihookdetect.Controls.Add(richTextBox6);
            apihookdetect.Controls.Add(richTextBox5);
            apihookdetect.Controls.Add(Api_targetprocess_textBox6);
            apihookdetect.Controls.Add(api_hook_function_richTextBox5);
            apihookdetect.Controls.Add(Api_hook_file_comboBox1);
            apihookdetect.Controls.Add(button21);
            apihookdetect.Controls.Add(richTextBox4);
            apihookdetect.Controls.Add(label9);
            apihookdetect.Controls.Add(apistarupregirichTextBox4);
            apihookdetect.Controls.Add(Apistartupregiterminatebutton21);
            apihookdetect.Controls.Add(APIhookdetectbutton21);
            apihookdetect.Location = new Point(4, 24);
            apihookdetect.Name = "apihookdetect";
            apihookdetect.Size = new Size(1015, 842);
            apihookdetect.TabIndex = 6;
            apihookdetect.Text = "apihookdetect";
            apihookdetect.UseVisualStyleBackColor = true;
            // 
            // apihook_richTextBox7
            // 
            apihook_richTextBox7.Location = new Point(459, 3);
            apihook_richTextBox7.Name = "apihook_richTextBox7";
            apihook_richTextBox7.Size = new Size(553, 834);
            apihook_richTextBox7.TabIndex = 14;
            apihook_richTextBox7.Text = "";
            // 
            // button27
            // 
            button27.Location = new Point(304, 289);
            button27.Name = "button27";
            button27.Size = new Size(75, 23);
            button27.TabIndex = 13;
            button27.Text = "button27";
            button27.UseVisualStyleBackColor = true;
            // 
            // button23
            // 
            button23.Location = new Point(304, 157);
            button23.Name = "button23";
            button23.Size = new Size(75, 23);
            button23.TabIndex = 12;
            button23.Text = "button23";
            button23.UseVisualStyleBackColor = true;
            // 
            // richTextBox6
            // 
            richTextBox6.Location = new Point(3, 158);
            richTextBox6.Name = "richTextBox6";
            richTextBox6.Size = new Size(295, 154);
            richTextBox6.TabIndex = 11;
            richTextBox6.Text = "";
            // 
            // richTextBox5
            // 
            richTextBox5.Location = new Point(3, 726);
            richTextBox5.Name = "richTextBox5";
            richTextBox5.Size = new Size(450, 96);
            richTextBox5.TabIndex = 10;
            richTextBox5.Text = "gmer\nhookshark\npe-sieve\nprocess hacker 등으로 비교\n\nsfc /scannow\ndism /online /cleanup-image /restorehealth";
            // 
            // Api_targetprocess_textBox6
            // 
            Api_targetprocess_textBox6.Location = new Point(138, 3);
            Api_targetprocess_textBox6.Name = "Api_targetprocess_textBox6";
            Api_targetprocess_textBox6.Size = new Size(100, 23);
            Api_targetprocess_textBox6.TabIndex = 9;
            Api_targetprocess_textBox6.Text = "explorer.exe";
            // 
            // api_hook_function_richTextBox5
            // 
            api_hook_function_richTextBox5.Location = new Point(3, 32);
            api_hook_function_richTextBox5.Name = "api_hook_function_richTextBox5";
            api_hook_function_richTextBox5.Size = new Size(450, 120);
            api_hook_function_richTextBox5.TabIndex = 8;
            api_hook_function_richTextBox5.Text = "";
            // 
            // Api_hook_file_comboBox1
            // 
            Api_hook_file_comboBox1.FormattingEnabled = true;
            Api_hook_file_comboBox1.Items.AddRange(new object[] { "kernel32.dll", "kernelbase.dll", "ntdll.dll", "user32.dll", "advapi32.dll", "ws2_32.dll" });
            Api_hook_file_comboBox1.Location = new Point(3, 3);
            Api_hook_file_comboBox1.Name = "Api_hook_file_comboBox1";
            Api_hook_file_comboBox1.Size = new Size(121, 23);
            Api_hook_file_comboBox1.TabIndex = 7;
            Api_hook_file_comboBox1.SelectedIndexChanged += Api_hook_file_comboBox1_SelectedIndexChanged;
            // 
            // button21
            // 
            button21.Enabled = false;
            button21.Location = new Point(214, 694);
            button21.Name = "button21";
            button21.Size = new Size(239, 23);
            button21.TabIndex = 6;
            button21.Text = "Task Schedule analyzing";
            button21.UseVisualStyleBackColor = true;
            // 
            // richTextBox4
            // 
            richTextBox4.Location = new Point(3, 513);
            richTextBox4.Name = "richTextBox4";
            richTextBox4.Size = new Size(450, 175);
            richTextBox4.TabIndex = 5;
            richTextBox4.Text = resources.GetString("richTextBox4.Text");
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(214, 455);
            label9.Name = "label9";
            label9.Size = new Size(84, 15);
            label9.TabIndex = 4;
            label9.Text = "HKLM   HKCU";
            // 
            // apistarupregirichTextBox4
            // 
            apistarupregirichTextBox4.Location = new Point(3, 318);
            apistarupregirichTextBox4.Name = "apistarupregirichTextBox4";
            apistarupregirichTextBox4.Size = new Size(450, 127);
            apistarupregirichTextBox4.TabIndex = 3;
            apistarupregirichTextBox4.Text = resources.GetString("apistarupregirichTextBox4.Text");
            // 
            // Apistartupregiterminatebutton21
            // 
            Apistartupregiterminatebutton21.Location = new Point(304, 451);
            Apistartupregiterminatebutton21.Name = "Apistartupregiterminatebutton21";
            Apistartupregiterminatebutton21.Size = new Size(149, 23);
            Apistartupregiterminatebutton21.TabIndex = 2;
            Apistartupregiterminatebutton21.Text = "starup regi terminate";
            Apistartupregiterminatebutton21.UseVisualStyleBackColor = true;
            Apistartupregiterminatebutton21.Click += Apistartupregiterminatebutton21_Click;
            // 
            // APIhookdetectbutton21
            // 
            APIhookdetectbutton21.Location = new Point(244, 3);
            APIhookdetectbutton21.Name = "APIhookdetectbutton21";
            APIhookdetectbutton21.Size = new Size(149, 23);
            APIhookdetectbutton21.TabIndex = 0;
            APIhookdetectbutton21.Text = "several_hook_detect";
            APIhookdetectbutton21.UseVisualStyleBackColor = true;
            APIhookdetectbutton21.Click += APIhookdetectbutton21_Click;
            // 
            // programupgradebutton21
            // 
            programupgradebutton21.Location = new Point(341, 12);
            programupgradebutton21.Name = "programupgradebutton21";
            programupgradebutton21.Size = new Size(64, 50);
            programupgradebutton21.TabIndex = 44;
            programupgradebutton21.Text = "Program\r\nUpgrade";
            programupgradebutton21.UseVisualStyleBackColor = true;
            programupgradebutton21.Click += programupgradebutton21_Click;
            // 
            // processkillbutton23
            // 
            processkillbutton23.Location = new Point(411, 12);
            processkillbutton23.Name = "processkillbutton23";
            processkillbutton23.Size = new Size(25, 23);
            processkillbutton23.TabIndex = 45;
            processkillbutton23.Text = "○";
            processkillbutton23.UseVisualStyleBackColor = true;
            processkillbutton23.Click += processkillbutton23_Click;
            // 
            // windowfirewallkillbutton27
            // 
            windowfirewallkillbutton27.Location = new Point(411, 39);
            windowfirewallkillbutton27.Name = "windowfirewallkillbutton27";
            windowfirewallkillbutton27.Size = new Size(25, 23);
            windowfirewallkillbutton27.TabIndex = 45;
            windowfirewallkillbutton27.Text = "○";
            windowfirewallkillbutton27.UseVisualStyleBackColor = true;
            // 
            // servicekillbutton28
            // 
            servicekillbutton28.Location = new Point(442, 12);
            servicekillbutton28.Name = "servicekillbutton28";
            servicekillbutton28.Size = new Size(27, 23);
            servicekillbutton28.TabIndex = 45;
            servicekillbutton28.Text = "○";
            servicekillbutton28.UseVisualStyleBackColor = true;
            servicekillbutton28.Click += servicekillbutton28_Click;
            // 
            // startupregikillbutton29
            // 
            startupregikillbutton29.Location = new Point(442, 39);
            startupregikillbutton29.Name = "startupregikillbutton29";
            startupregikillbutton29.Size = new Size(27, 23);
            startupregikillbutton29.TabIndex = 45;
            startupregikillbutton29.Text = "○";
            startupregikillbutton29.UseVisualStyleBackColor = true;
            startupregikillbutton29.Click += startupregikillbutton29_Click;
            // 
            // richTextBox7
            // 
            richTextBox7.Location = new Point(482, 12);
            richTextBox7.Name = "richTextBox7";
            richTextBox7.Size = new Size(384, 50);
            richTextBox7.TabIndex = 46;
            richTextBox7.Text = "fontdrvhost.exe\nigfxCUIService.exe\nIntelCpHeciSvc.exe\ndllhost.exe\nRuntimeBroker.exe";
            // 
            // dnscheckBox1
            // 
            dnscheckBox1.AutoSize = true;
            dnscheckBox1.Checked = true;
            dnscheckBox1.CheckState = CheckState.Checked;
            dnscheckBox1.Location = new Point(6, 501);
            dnscheckBox1.Name = "dnscheckBox1";
            dnscheckBox1.Size = new Size(86, 19);
            dnscheckBox1.TabIndex = 48;
            dnscheckBox1.Text = "42,53 DNS";
            dnscheckBox1.UseVisualStyleBackColor = true;
            // 
            // httpcheckBox2
            // 
            httpcheckBox2.AutoSize = true;
            httpcheckBox2.Checked = true;
            httpcheckBox2.CheckState = CheckState.Checked;
            httpcheckBox2.Location = new Point(106, 501);
            httpcheckBox2.Name = "httpcheckBox2";
            httpcheckBox2.Size = new Size(96, 19);
            httpcheckBox2.TabIndex = 49;
            httpcheckBox2.Text = "80,443 HTTP";
            httpcheckBox2.UseVisualStyleBackColor = true;
            // 
            // rtspcheckBox3
            // 
            rtspcheckBox3.AutoSize = true;
            rtspcheckBox3.Checked = true;
            rtspcheckBox3.CheckState = CheckState.Checked;
            rtspcheckBox3.Location = new Point(202, 501);
            rtspcheckBox3.Name = "rtspcheckBox3";
            rtspcheckBox3.Size = new Size(78, 19);
            rtspcheckBox3.TabIndex = 50;
            rtspcheckBox3.Text = "554 RTSP";
            rtspcheckBox3.UseVisualStyleBackColor = true;
            // 
            // etccheckBox4
            // 
            etccheckBox4.AutoSize = true;
            etccheckBox4.Checked = true;
            etccheckBox4.CheckState = CheckState.Checked;
            etccheckBox4.Location = new Point(286, 501);
            etccheckBox4.Name = "etccheckBox4";
            etccheckBox4.Size = new Size(45, 19);
            etccheckBox4.TabIndex = 51;
            etccheckBox4.Text = "Etc.";
            etccheckBox4.UseVisualStyleBackColor = true;
            // 
            // Formula1
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1047, 941);
            Controls.Add(richTextBox7);
            Controls.Add(tabControl1);
            Controls.Add(startupregikillbutton29);
            Controls.Add(servicekillbutton28);
            Controls.Add(windowfirewallkillbutton27);
            Controls.Add(processkillbutton23);
            Controls.Add(programupgradebutton21);
            Controls.Add(adchangebtn);
            Controls.Add(adpictureBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Formula1";
            Text = "Form1";
            FormClosing += Formula1_FormClosing;
            Load += Form1_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)adpictureBox1).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            winfirewall.ResumeLayout(false);
            winfirewall.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabPage4.ResumeLayout(false);
            apihookdetect.ResumeLayout(false);
            apihookdetect.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private TextBox textBox1;
        private RichTextBox richTextBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private Button button11;
        private Button button12;
        private Button button13;
        private Button EnableScreen;
        private Button DisableScreen;
        private TextBox textBox2;
        private Panel panel1;
        private Label label1;
        private Button button14;
        private Button button15;
        private Button button16;
        private Button button17;
        private Button button18;
        private Button button19;
        private Button button20;
        private TextBox textBox3;
        private Button netstat;
        private Button netanalyse;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox querytextBox;
        private ComboBox querycomboBox;
        private Button queryluanchbtn;
        private Button listprocessbtn;
        private Button processidipbtn;
        private Button Udptablebtn;
        private PictureBox adpictureBox1;
        private Button adchangebtn;
        private Button processidkillbutton21;
        private Button registrymonitorbutton21;
        private CheckedListBox blockcheckedListBox;
        private Label label2;
        private CheckedListBox allowcheckedListBox;
        private Label label3;
        private Button allowbutton21;
        private Button blockbutton22;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Button loadallowbutton22;
        private Label label4;
        private Button saveallowbutton21;
        private TabPage tabPage5;
        private TabPage tabPage4;
        private TabPage winfirewall;
        private Label label9;
        private RichTextBox apistarupregirichTextBox4;
        private Button Apistartupregiterminatebutton21;
        private Button APIhookdetectbutton21;
        private RichTextBox richTextBox4;
        private Button button21;
        private CheckedListBox servicesremovedlistcheckedListBox1;
        private CheckedListBox servicecheckedListBox1;
        private Button service_uninstall_button23;
        private Button button22;
        private Button service_list_button21;
        private RichTextBox regist_richTextBox7;
        private Button wfshowrulebutton21;
        private Button wfblocklistbutton21;
        private Button wflistopenportsbutton21;
        private CheckedListBox wfprogramcheckedListBox2;
        private CheckedListBox wfpidportcheckedListBox1;
        private TabPage apihookdetect;
        private ComboBox Api_hook_file_comboBox1;
        private Label label10;
        private RichTextBox richTextBox5;
        private TextBox Api_targetprocess_textBox6;
        private RichTextBox api_hook_function_richTextBox5;
        private Button wfremoveallrulebutton21;
        private CheckedListBox wfshowcheckedListBox1;
        private Button wfshowoutrulebutton21;
        private Button button26;
        private Button button25;
        private Button button24;
        private RichTextBox svcrichTextBox5;
        private RichTextBox richTextBox3;
        private Label label7;
        private TextBox servuce_unintstall_interval_textBox6;
        private Button serviceautoremoveagainbutton24;
        private Button svc_list_all_button23;
        private RichTextBox Service_richTextBox7;
        private Button button27;
        private Button button23;
        private RichTextBox richTextBox6;
        private ListBox pidnameblacklistBox1;
        private TextBox lastpidtextBox6;
        private Label label6;
        private Label label5;
        private RichTextBox richTextBox2;
        private CheckedListBox parentpidcheckedListBox;
        private Label label11;
        private Button blacklistaddbutton28;
        private TextBox blacklisttextBox6;
        private Button blacklistterminatebutton28;
        private Button blacklistremovebutton29;
        private RichTextBox HWND_richTextBox7;
        private Button process_list_button28;
        private CheckedListBox Hwnd_Process_checkedListBox1;
        private CheckBox networkcountonlycheckBox1;
        private Button flushlistbutton28;
        private Button rawcntbutton28;
        private Label packetcntlabel14;
        private Label rtspignorecntlabel13;
        private Label label13;
        private Label label12;
        private Button destcntbutton29;
        private Button sourcecntbutton28;
        private ListBox destrawiplistBox2;
        private ListBox sourcerawiplistBox1;
        private PictureBox pictureBox1;
        private TextBox txtLocalIP;
        private ListBox lstPacketInfo;
        private TextBox lblStatus;
        private RichTextBox network_richTextBox7;
        private Button unhookallbutton28;
        private Button listcheckbutton28;
        private RichTextBox wf_richTextBox7;
        private Label wflabel9;
        private TextBox wfkeepdelminutestextBox7;
        private Button wfkeepdelminutestbutton27;
        private Button WFdeleteselectedrulebutton27;
        private Label label8;
        private ComboBox wfluangagesetcomboBox1;
        private RichTextBox apihook_richTextBox7;
        private TextBox cellltextBox11;
        private TextBox emailtxt;
        private Label realipaddrtxt;
        private RichTextBox loginpage_dllcheck_richTextBox5;
        private TabPage tabPage6;
        private Button DllCheckButton;
        private Button programupgradebutton21;
        private Button processkillbutton23;
        private Button windowfirewallkillbutton27;
        private Button servicekillbutton28;
        private Button startupregikillbutton29;
        private RichTextBox richTextBox7;
        private CheckBox dnscheckBox1;
        private CheckBox httpcheckBox2;
        private CheckBox rtspcheckBox3;
        private CheckBox etccheckBox4;
    }
}
