/*
 * Sets up the application's main window: a partial Form class that holds several hundred designer
 * controls alongside serial ports, log writers, a satellite library object and numeric state for
 * pointing targets and audio samples. Field initializers run first and open two log files, create
 * unopened serial ports and construct the library object, all before the constructor body runs.
 * The constructor then builds the controls, forces en-US culture on the UI thread, lists the
 * serial ports, configures the background workers and writes default values into text boxes. It
 * then calls GetDevices and load_profile("init.txt") and asks the user, through two modal dialogs,
 * whether to connect the controller and the transceiver. Dispose releases the designer's component
 * container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using NAudio.Wave;
using DJTSatLib;

namespace demo_form
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// sky_sweep_thread, forThread and sun_power_thread are all null when the form is created
		/// and nothing in this constructor assigns them, so any code that joins, aborts or tests
		/// one of them has to handle the case where it was never created.
		/// </summary>
		private System.Threading.Thread sky_sweep_thread;
		/// <summary>
		/// Every control field from here down to label15 stays null until InitializeComponent
		/// assigns it, so no field initializer in this class can touch a control; the constructor
		/// calls InitializeComponent before its first control access for the same reason.
		/// </summary>
		private global::System.Windows.Forms.DateTimePicker dateTimePicker1;
		private global::System.Windows.Forms.CheckBox checkBox1;
		private global::System.Windows.Forms.Timer timer1;
		private global::System.Windows.Forms.Label label_range;
		private global::System.Windows.Forms.ListBox listBox1;
		/// <summary>
		/// Container that the designer passes its non-visual components to; Dispose(bool) releases
		/// whatever it holds, and it is the only object that this class's shown Dispose releases
		/// directly.
		/// </summary>
		private global::System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.Button button3;
		private global::System.Windows.Forms.TextBox textBox2;
		private global::System.Windows.Forms.TextBox textBox3;
		private global::System.Windows.Forms.Label label3;
		private global::System.Windows.Forms.Label label4;
		private global::System.Windows.Forms.Button STOP;
		private global::System.Windows.Forms.CheckBox TRACKNOW;
		private global::System.Windows.Forms.CheckBox TRACKELNOW;
		private global::System.Windows.Forms.TextBox textBox10;
		private global::System.Windows.Forms.TextBox textBox11;
		private global::System.Windows.Forms.Button button4;
		private global::System.Windows.Forms.Button button8;
		private global::System.Windows.Forms.TextBox textBox17;
		private global::System.Windows.Forms.TextBox textBox18;
		private global::System.Windows.Forms.Label label17;
		private global::System.Windows.Forms.TextBox textBox19;
		private global::System.Windows.Forms.TextBox textBox12;
		private global::System.Windows.Forms.Label label11;
		private global::System.Windows.Forms.Label label20;
		private global::System.Windows.Forms.Label label21;
		private global::System.Windows.Forms.GroupBox groupBox1;
		private global::System.Windows.Forms.GroupBox groupBox2;
		private global::System.Windows.Forms.GroupBox groupBox4;
		private global::System.Windows.Forms.GroupBox groupBox8;
		private global::System.Windows.Forms.Label current_sat;
		private global::System.Windows.Forms.ComboBox comboBox3;
		private global::System.Windows.Forms.TextBox textBox25;
		private global::System.Windows.Forms.TextBox textBox24;
		private global::System.Windows.Forms.Label label25;
		private global::System.Windows.Forms.Label label16;
		private global::System.Windows.Forms.TextBox textBox23;
		private global::System.Windows.Forms.TextBox textBox22;
		private global::System.Windows.Forms.Label label27;
		private global::System.Windows.Forms.Label label26;
		/// <summary>
		/// BackgroundWorker throws InvalidOperationException from ReportProgress when
		/// WorkerReportsProgress is false, and from CancelAsync when WorkerSupportsCancellation is
		/// false. The constructor therefore sets these flags per worker, and any code that reports
		/// progress or cancels a worker relies on that setup.
		/// </summary>
		private global::System.ComponentModel.BackgroundWorker backgroundWorker1;
		private global::System.Windows.Forms.GroupBox groupBox12;
		private global::System.Windows.Forms.TextBox textBox27;
		private global::System.Windows.Forms.GroupBox groupBox13;
		private global::System.Windows.Forms.Label label31;
		private global::System.Windows.Forms.Label label30;
		private global::System.Windows.Forms.TextBox textBox29;
		private global::System.Windows.Forms.TextBox textBox28;
		private global::System.ComponentModel.BackgroundWorker backgroundWorker2;
		private global::System.Windows.Forms.LinkLabel linkLabel1;
		private global::System.ComponentModel.BackgroundWorker backgroundWorker3;
		private global::System.ComponentModel.BackgroundWorker backgroundWorker4;
		/// <summary>
		/// The constructor sets SelectedIndex to 0 after InitializeComponent, so the first tab is
		/// shown at startup whatever tab was selected in the designer.
		/// </summary>
		private global::System.Windows.Forms.TabControl tabControl1;
		private global::System.Windows.Forms.TabPage tabPage3;
		private global::System.Windows.Forms.TabPage tabPage4;
		private global::System.Windows.Forms.TabPage tabPage5;
		private global::System.Windows.Forms.TabPage tabPage6;
		private global::System.Windows.Forms.TabPage tabPage8;
		private global::System.Windows.Forms.Button button16;
		private global::System.Windows.Forms.TextBox textBox32;
		private global::System.Windows.Forms.Button button17;
		private global::System.Windows.Forms.TextBox textBox33;
		private global::System.Windows.Forms.TabPage tabPage9;
		private global::System.Windows.Forms.Label label33;
		private global::System.Windows.Forms.Label label32;
		private global::System.Windows.Forms.TextBox textBox34;
		private global::System.Windows.Forms.Label label7;
		private global::System.Windows.Forms.TextBox textBox42;
		private global::System.Windows.Forms.TextBox textBox43;
		private global::System.Windows.Forms.Label label34;
		private global::System.Windows.Forms.TextBox textBox40;
		private global::System.Windows.Forms.TextBox textBox41;
		private global::System.Windows.Forms.Label label42;
		private global::System.Windows.Forms.TextBox textBox38;
		private global::System.Windows.Forms.TextBox textBox39;
		private global::System.Windows.Forms.Label label39;
		private global::System.Windows.Forms.TextBox textBox36;
		private global::System.Windows.Forms.TextBox textBox37;
		private global::System.Windows.Forms.Label label36;
		private global::System.Windows.Forms.TextBox textBox35;
		private global::System.Windows.Forms.TextBox textBox44;
		private global::System.Windows.Forms.TextBox textBox45;
		private global::System.Windows.Forms.Label label35;
		private global::System.Windows.Forms.Button button21;
		private global::System.Windows.Forms.Button button20;
		private global::System.Windows.Forms.Button button23;
		private global::System.Windows.Forms.Button button24;
		private global::System.Windows.Forms.Button button25;
		private global::System.Windows.Forms.Button button22;
		private global::System.Windows.Forms.Label label38;
		private global::System.Windows.Forms.Label label37;
		private global::System.Windows.Forms.TextBox textBox48;
		private global::System.Windows.Forms.TextBox textBox47;
		private global::System.Windows.Forms.Label label40;
		private global::System.Windows.Forms.Label label41;
		private global::System.Windows.Forms.Label label52;
		private global::System.Windows.Forms.Label label54;
		private global::System.Windows.Forms.Label label51;
		private global::System.Windows.Forms.TabPage tabPage13;
		private global::System.Windows.Forms.Button button31;
		private global::System.Windows.Forms.Button button30;
		private global::System.Windows.Forms.TextBox textBox53;
		private global::System.Windows.Forms.TextBox textBox15;
		private global::System.Windows.Forms.Button button33;
		private global::System.Windows.Forms.Button button34;
		private global::System.Windows.Forms.TextBox textBox54;
		private global::System.Windows.Forms.TextBox textBox55;
		private global::System.Windows.Forms.TabPage tabPage15;
		private global::System.Windows.Forms.Timer timer2;
		private global::System.Windows.Forms.Label label60;
		private global::System.Windows.Forms.Label label59;
		private global::System.Windows.Forms.TextBox textBox56;
		private global::System.Windows.Forms.TextBox textBox46;
		private global::System.Windows.Forms.Label label61;
		private global::System.Windows.Forms.TextBox textBox57;
		private global::System.Windows.Forms.Label label63;
		private global::System.Windows.Forms.Label label62;
		private global::System.Windows.Forms.Label label55;
		private global::System.Windows.Forms.Label label53;
		private global::System.Windows.Forms.Label label65;
		private global::System.Windows.Forms.Label label66;
		private global::System.Windows.Forms.Button button32;
		private global::System.Windows.Forms.Timer timer3;
		private global::System.Windows.Forms.Button button43;
		private global::System.Windows.Forms.Button button42;
		private global::System.Windows.Forms.Button button41;
		private global::System.Windows.Forms.Button button40;
		private global::System.Windows.Forms.Label label58;
		private global::System.Windows.Forms.TextBox textBox61;
		private global::System.Windows.Forms.Label label71;
		private global::System.Windows.Forms.TextBox textBox62;
		private global::System.Windows.Forms.Label label69;
		private global::System.Windows.Forms.Label label13;
		private global::System.Windows.Forms.Label label12;
		private global::System.Windows.Forms.Button button44;
		private global::System.Windows.Forms.Button button45;
		private global::System.Windows.Forms.Button button46;
		private global::System.Windows.Forms.TextBox textBox63;
		private global::System.Windows.Forms.Button button47;
		private global::System.Windows.Forms.GroupBox groupBox6;
		private global::System.Windows.Forms.Label label2;
		private global::System.Windows.Forms.TextBox textBox65;
		private global::System.Windows.Forms.TextBox textBox66;
		private global::System.Windows.Forms.TextBox textBox64;
		private global::System.Windows.Forms.TextBox textBox68;
		private global::System.Windows.Forms.TextBox textBox67;
		private global::System.Windows.Forms.TextBox textBox69;
		private global::System.Windows.Forms.TextBox textBox71;
		private global::System.Windows.Forms.TextBox textBox70;
		private global::System.Windows.Forms.Label label80;
		private global::System.Windows.Forms.Label label77;
		private global::System.Windows.Forms.TextBox textBox72;
		private global::System.Windows.Forms.TextBox textBox49;
		private global::System.Windows.Forms.TextBox textBox51;
		private global::System.Windows.Forms.TextBox textBox50;
		private global::System.Windows.Forms.Label label46;
		private global::System.Windows.Forms.Label label10;
		private global::System.Windows.Forms.TextBox textBox73;
		private global::System.Windows.Forms.TextBox textBox74;
		private global::System.Windows.Forms.Label label48;
		private global::System.Windows.Forms.TextBox textBox75;
		private global::System.Windows.Forms.Button button5;
		private global::System.Windows.Forms.Label label49;
		private global::System.Windows.Forms.TextBox textBox76;
		private global::System.Windows.Forms.Button button7;
		private global::System.Windows.Forms.Button button6;
		private global::System.Windows.Forms.Label label75;
		private global::System.Windows.Forms.Label label78;
		private global::System.Windows.Forms.Label label76;
		private global::System.Windows.Forms.ComboBox comboBox4;
		private global::System.Windows.Forms.Label label5;
		private global::System.Windows.Forms.Button button18;
		private global::System.Windows.Forms.Button button10;
		private global::System.Windows.Forms.Label label6;
		private global::System.Windows.Forms.TextBox textBox77;
		private global::System.Windows.Forms.TextBox textBox78;
		private global::System.Windows.Forms.Label label24;
		private global::System.Windows.Forms.Label label73;
		private global::System.Windows.Forms.Label label83;
		private global::System.Windows.Forms.TextBox textBox5;
		private global::System.Windows.Forms.TextBox textBox14;
		private global::System.Windows.Forms.Button button9;
		private global::System.Windows.Forms.Button button19;
		private global::System.Windows.Forms.Label label88;
		private global::System.Windows.Forms.TextBox textBox79;
		private global::System.Windows.Forms.TextBox textBox4;
		private global::System.Windows.Forms.CheckBox checkBox12;
		private global::System.Windows.Forms.Button button26;
		private global::System.Windows.Forms.ComboBox comboBox5;
		private global::System.Windows.Forms.Button button27;
		private global::System.Windows.Forms.Button button28;
		private global::System.Windows.Forms.Button button48;
		private global::System.Windows.Forms.Button button50;
		private global::System.Windows.Forms.TextBox textBox84;
		private global::System.Windows.Forms.Button button54;
		private global::System.Windows.Forms.Button button53;
		private global::System.Windows.Forms.Button button51;
		private global::System.Windows.Forms.Button button52;
		private global::System.Windows.Forms.Label label97;
		private global::System.Windows.Forms.Label label98;
		private global::System.Windows.Forms.TextBox textBox88;
		private global::System.Windows.Forms.TextBox textBox89;
		private global::System.Windows.Forms.TextBox textBox90;
		private global::System.Windows.Forms.TextBox textBox91;
		private global::System.Windows.Forms.TextBox textBox92;
		private global::System.Windows.Forms.TextBox textBox93;
		private global::System.Windows.Forms.TextBox textBox94;
		private global::System.Windows.Forms.Label label86;
		private global::System.Windows.Forms.Label label93;
		private global::System.Windows.Forms.Label label87;
		private global::System.Windows.Forms.CheckBox checkBox13;
		private global::System.Windows.Forms.Label label94;
		private global::System.Windows.Forms.Button button56;
		private global::System.Windows.Forms.Button button55;
		private global::System.Windows.Forms.Button button59;
		private global::System.Windows.Forms.Button button14;
		private global::System.Windows.Forms.Button button29;
		private global::System.Windows.Forms.Button button13;
		private global::System.Windows.Forms.Button button11;
		private global::System.Windows.Forms.Button button37;
		private global::System.Windows.Forms.Button button38;
		private global::System.Windows.Forms.TextBox textBox6;
		private global::System.Windows.Forms.Label label9;
		private global::System.Windows.Forms.Button button39;
		private global::System.Windows.Forms.ListBox listBox2;
		private global::System.Windows.Forms.Button button57;
		private global::System.Windows.Forms.Button button60;
		private global::System.Windows.Forms.Button button62;
		private global::System.Windows.Forms.Button button61;
		private global::System.Windows.Forms.Timer timer4;
		private global::System.Windows.Forms.Timer timer5;
		private global::System.Windows.Forms.Label label100;
		private global::System.Windows.Forms.ComboBox comboBox2;
		private global::System.Windows.Forms.Button button15;
		private global::System.Windows.Forms.Label label91;
		private global::System.Windows.Forms.Button button63;
		private global::System.Windows.Forms.Label label101;
		private global::System.Windows.Forms.Label label103;
		private global::System.Windows.Forms.Label label102;
		private global::System.Windows.Forms.ComboBox comboBox6;
		private global::System.Windows.Forms.Button button64;
		private global::System.Windows.Forms.Label label95;
		private global::System.Windows.Forms.TextBox textBox20;
		private global::System.Windows.Forms.Button button1;
		private global::System.Windows.Forms.TextBox textBox60;
		private global::System.Windows.Forms.Button button49;
		private global::System.Windows.Forms.Button button58;
		private global::System.Windows.Forms.GroupBox groupBox7;
		private global::System.Windows.Forms.CheckBox checkBox6;
		private global::System.Windows.Forms.Button button12;
		private global::System.Windows.Forms.GroupBox groupBox10;
		private global::System.Windows.Forms.Button button35;
		private global::System.Windows.Forms.TextBox textBox9;
		private global::System.Windows.Forms.Label label74;
		private global::System.Windows.Forms.TextBox textBox8;
		private global::System.Windows.Forms.Label label72;
		private global::System.Windows.Forms.GroupBox groupBox11;
		private global::System.Windows.Forms.RadioButton radioButton4;
		private global::System.Windows.Forms.RadioButton radioButton3;
		private global::System.Windows.Forms.RadioButton radioButton2;
		private global::System.Windows.Forms.RadioButton radioButton1;
		private global::System.Windows.Forms.TabPage tabPage1;
		private global::System.Windows.Forms.TextBox textBox82;
		private global::System.Windows.Forms.TextBox textBox81;
		private global::System.Windows.Forms.TextBox textBox80;
		private global::System.Windows.Forms.TextBox textBox52;
		private global::System.Windows.Forms.Label label116;
		private global::System.Windows.Forms.Label label115;
		private global::System.Windows.Forms.Label label114;
		private global::System.Windows.Forms.Label label113;
		private global::System.Windows.Forms.Label label82;
		private global::System.Windows.Forms.Label label99;
		private global::System.Windows.Forms.TextBox textBox16;
		private global::System.Windows.Forms.Label label96;
		private global::System.Windows.Forms.TextBox textBox83;
		private global::System.Windows.Forms.TextBox textBox95;
		private global::System.Windows.Forms.TextBox textBox87;
		private global::System.Windows.Forms.TextBox textBox86;
		private global::System.Windows.Forms.ComboBox comboBox7;
		private global::System.Windows.Forms.CheckBox checkBox10;
		private global::System.Windows.Forms.Button button79;
		private global::System.Windows.Forms.Timer timer6;
		private global::System.Windows.Forms.Timer timer7;
		private global::System.Windows.Forms.TabPage tabPage7;
		private global::System.Windows.Forms.Label label23;
		private global::System.Windows.Forms.ComboBox comboBox9;
		private global::System.Windows.Forms.Button button81;
		private global::System.Windows.Forms.Button button82;
		private global::System.Windows.Forms.Button button83;
		private global::System.Windows.Forms.TextBox textBox7;
		private global::System.Windows.Forms.ComboBox comboBox10;
		private global::System.Windows.Forms.ComboBox comboBox8;
		private global::System.Windows.Forms.Label label19;
		private global::System.Windows.Forms.Label label122;
		private global::System.Windows.Forms.Label label121;
		private global::System.Windows.Forms.Label label123;
		private global::System.Windows.Forms.TextBox textBox21;
		private global::System.Windows.Forms.TextBox textBox30;
		private global::System.Windows.Forms.Button button88;
		private global::System.Windows.Forms.Button button87;
		private global::System.Windows.Forms.Label label124;
		private global::System.Windows.Forms.Timer timer8;
		private global::System.Windows.Forms.TextBox textBox31;
		private global::System.Windows.Forms.Label label125;
		private global::System.Windows.Forms.Label label126;
		private global::System.Windows.Forms.Label label132;
		private global::System.Windows.Forms.TabPage tabPage11;
		private global::System.Windows.Forms.Label label140;
		private global::System.Windows.Forms.ComboBox comboBox19;
		private global::System.Windows.Forms.Button button94;
		private global::System.Windows.Forms.Button button95;
		private global::System.Windows.Forms.Timer timer9;
		private global::System.Windows.Forms.ListBox listBox3;
		private global::System.Windows.Forms.Button button96;
		private global::System.Windows.Forms.CheckBox checkBox23;
		private global::System.Windows.Forms.Label label145;
		private global::System.Windows.Forms.Label label146;
		private global::System.Windows.Forms.Label label147;
		private global::System.Windows.Forms.Label label148;
		private global::System.Windows.Forms.Label label149;
		private global::System.Windows.Forms.ComboBox comboBox20;
		private global::System.Windows.Forms.Label label14;
		private global::System.Windows.Forms.Label label28;
		private global::System.Windows.Forms.TabPage tabPage2;
		private global::System.Windows.Forms.TextBox textBox85;
		private global::System.Windows.Forms.Label label70;
		private global::System.Windows.Forms.TextBox textBox13;
		private global::System.Windows.Forms.TextBox textBox1;
		private global::System.Windows.Forms.Label label22;
		private global::System.Windows.Forms.Label label18;
		private global::System.Windows.Forms.Label label127;
		private global::System.Windows.Forms.Label label120;
		private global::System.Windows.Forms.TextBox textBox59;
		private global::System.Windows.Forms.TextBox textBox26;
		private global::System.Windows.Forms.Label label119;
		private global::System.Windows.Forms.Label label118;
		private global::System.Windows.Forms.Label label117;
		private global::System.Windows.Forms.Label label130;
		private global::System.Windows.Forms.TextBox textBox99;
		private global::System.Windows.Forms.Label label135;
		private global::System.Windows.Forms.Label label134;
		private global::System.Windows.Forms.ComboBox comboBox1;
		private global::System.Windows.Forms.Label label136;
		private global::System.Windows.Forms.TabPage tabPage12;
		private global::System.Windows.Forms.TextBox textBox102;
		private global::System.Windows.Forms.TextBox textBox101;
		private global::System.Windows.Forms.Label label139;
		private global::System.Windows.Forms.Label label138;
		private global::System.Windows.Forms.TextBox textBox58;
		private global::System.Windows.Forms.Button button36;
		private global::System.Windows.Forms.Label label68;
		private global::System.Windows.Forms.Label label67;
		private global::System.Windows.Forms.DateTimePicker dateTimePicker3;
		private global::System.Windows.Forms.DateTimePicker dateTimePicker2;
		private global::System.Windows.Forms.GroupBox groupBox14;
		private global::System.Windows.Forms.RadioButton radioButton7;
		private global::System.Windows.Forms.RadioButton radioButton6;
		private global::System.Windows.Forms.RadioButton radioButton5;
		private global::System.Windows.Forms.GroupBox groupBox15;
		private global::System.Windows.Forms.RadioButton radioButton10;
		private global::System.Windows.Forms.RadioButton radioButton9;
		private global::System.Windows.Forms.RadioButton radioButton8;
		private global::System.Windows.Forms.GroupBox groupBox16;
		private global::System.Windows.Forms.RadioButton radioButton11;
		private global::System.Windows.Forms.RadioButton radioButton12;
		private global::System.Windows.Forms.RadioButton radioButton13;
		private global::System.Windows.Forms.RadioButton radioButton16;
		private global::System.Windows.Forms.RadioButton radioButton15;
		private global::System.Windows.Forms.RadioButton radioButton14;
		private global::System.Windows.Forms.Label label104;
		private global::System.Windows.Forms.Button button2;
		private global::System.Windows.Forms.Button button73;
		private global::System.Windows.Forms.Label label56;
		private global::System.Windows.Forms.TabPage tabPage10;
		private global::System.Windows.Forms.Label label142;
		private global::System.Windows.Forms.Button button76;
		private global::System.Windows.Forms.Label label144;
		private global::System.Windows.Forms.TextBox textBox103;
		private global::System.Windows.Forms.TextBox textBox104;
		private global::System.Windows.Forms.Label label141;
		private global::System.Windows.Forms.Label label137;
		private global::System.Windows.Forms.Button button75;
		private global::System.Windows.Forms.Button button74;
		private global::System.Windows.Forms.Label label133;
		private global::System.Windows.Forms.Label label131;
		private global::System.Windows.Forms.Label label129;
		private global::System.Windows.Forms.Label label57;
		private global::System.Windows.Forms.TextBox textBox96;
		private global::System.Windows.Forms.TextBox textBox97;
		private global::System.Windows.Forms.TextBox textBox98;
		private global::System.Windows.Forms.TextBox textBox100;
		private global::System.Windows.Forms.Timer timer10;
		private global::System.Windows.Forms.TextBox textBox105;
		private global::System.Windows.Forms.RadioButton radioButton18;
		private global::System.Windows.Forms.RadioButton radioButton17;
		private global::System.Windows.Forms.TextBox textBox106;
		private global::System.Windows.Forms.TextBox textBox107;
		private global::System.Windows.Forms.TextBox textBox108;
		private global::System.Windows.Forms.TextBox textBox109;
		private global::System.Windows.Forms.TextBox textBox110;
		private global::System.Windows.Forms.TextBox textBox111;
		private global::System.Windows.Forms.Label label143;
		private global::System.Windows.Forms.Label label155;
		private global::System.Windows.Forms.Label label154;
		private global::System.Windows.Forms.Label label153;
		private global::System.Windows.Forms.Label label152;
		private global::System.Windows.Forms.Label label151;
		private global::System.Windows.Forms.Label label150;
		private global::System.Windows.Forms.Label label156;
		private global::System.Windows.Forms.ToolTip toolTip1;
		private global::System.Windows.Forms.ToolTip toolTip2;
		private global::System.Windows.Forms.ToolTip toolTip3;
		private global::System.Windows.Forms.ToolTip toolTip4;
		private global::System.Windows.Forms.ToolTip toolTip7;
		private global::System.Windows.Forms.ToolTip toolTip8;
		private global::System.Windows.Forms.ToolTip toolTip6;
		private global::System.Windows.Forms.ToolTip toolTip5;
		private global::System.Windows.Forms.ToolTip toolTip10;
		private global::System.Windows.Forms.ToolTip toolTip9;
		private global::System.Windows.Forms.ToolTip toolTip12;
		private global::System.Windows.Forms.ToolTip toolTip11;
		private global::System.Windows.Forms.ToolTip toolTip14;
		private global::System.Windows.Forms.ToolTip toolTip13;
		private global::System.Windows.Forms.ToolTip toolTip15;
		private global::System.Windows.Forms.ToolTip toolTip16;
		private global::System.Windows.Forms.GroupBox groupBox3;
		private global::System.Windows.Forms.RadioButton radioButton20;
		private global::System.Windows.Forms.RadioButton radioButton19;
		private global::System.Windows.Forms.GroupBox groupBox5;
		private global::System.Windows.Forms.GroupBox groupBox9;
		private global::System.Windows.Forms.GroupBox groupBox17;
		private global::System.Windows.Forms.Label label8;
		private global::System.Windows.Forms.GroupBox groupBox18;
		private global::System.Windows.Forms.Label label29;
		private global::System.Windows.Forms.TabPage tabPage14;
		private global::System.Windows.Forms.Label label84;
		private global::System.Windows.Forms.Label label89;
		private global::System.Windows.Forms.Label label90;
		private global::System.Windows.Forms.TextBox textBox114;
		private global::System.Windows.Forms.TextBox textBox115;
		private global::System.Windows.Forms.Label label81;
		private global::System.Windows.Forms.Label label79;
		private global::System.Windows.Forms.Label label50;
		private global::System.Windows.Forms.TextBox textBox113;
		private global::System.Windows.Forms.TextBox textBox112;
		private global::System.Windows.Forms.Button button80;
		private global::System.Windows.Forms.Button button78;
		private global::System.Windows.Forms.TextBox textBox117;
		private global::System.Windows.Forms.TextBox textBox116;
		private global::System.Windows.Forms.Label label157;
		private global::System.Windows.Forms.Label label111;
		private global::System.Windows.Forms.TextBox textBox119;
		private global::System.Windows.Forms.Label label159;
		private global::System.Windows.Forms.TextBox textBox118;
		private global::System.Windows.Forms.Label label158;
		private global::System.Windows.Forms.GroupBox groupBox19;
		private global::System.Windows.Forms.Button button84;
		private global::System.Windows.Forms.TabPage tabPage16;
		private global::System.Windows.Forms.Label label161;
		private global::System.Windows.Forms.Label label160;
		private global::System.Windows.Forms.ComboBox comboBox11;
		private global::System.Windows.Forms.ComboBox comboBox12;
		private global::System.Windows.Forms.TabPage tabPage17;
		private global::System.Windows.Forms.Label label166;
		private global::System.Windows.Forms.Label label167;
		private global::System.Windows.Forms.Label label168;
		private global::System.Windows.Forms.TextBox textBox124;
		private global::System.Windows.Forms.TextBox textBox125;
		private global::System.Windows.Forms.TextBox textBox126;
		private global::System.Windows.Forms.Button button90;
		private global::System.Windows.Forms.Button button91;
		private global::System.Windows.Forms.Button button92;
		private global::System.Windows.Forms.Label label164;
		private global::System.Windows.Forms.Label label165;
		private global::System.Windows.Forms.Label label162;
		private global::System.Windows.Forms.Label label163;
		private global::System.Windows.Forms.TextBox textBox122;
		private global::System.Windows.Forms.TextBox textBox123;
		private global::System.Windows.Forms.Button button85;
		private global::System.Windows.Forms.Button button86;
		private global::System.Windows.Forms.TextBox textBox120;
		private global::System.Windows.Forms.Button button89;
		private global::System.Windows.Forms.TextBox textBox121;
		private global::System.Windows.Forms.Label label169;
		private global::System.Windows.Forms.TextBox textBox127;
		private global::System.Windows.Forms.Timer timer11;
		private global::System.Windows.Forms.Button button98;
		private global::System.Windows.Forms.Button button99;
		private global::System.Windows.Forms.TextBox textBox129;
		private global::System.Windows.Forms.TextBox textBox128;
		private global::System.Windows.Forms.Label label170;
		private global::System.Windows.Forms.Label label171;
		private global::System.Windows.Forms.Button button93;
		private global::System.Windows.Forms.Label label172;
		private global::System.Windows.Forms.Label label173;
		private global::System.Windows.Forms.Label label174;
		private global::System.Windows.Forms.Label label64;
		private global::System.Windows.Forms.Label label175;
		private global::System.Windows.Forms.TextBox textBox130;
		private global::System.Windows.Forms.TextBox textBox132;
		private global::System.Windows.Forms.Label label177;
		private global::System.Windows.Forms.Label label176;
		private global::System.Windows.Forms.TextBox textBox131;
		private global::System.Windows.Forms.Label label180;
		private global::System.Windows.Forms.Label label179;
		private global::System.Windows.Forms.Button button77;
		private global::System.Windows.Forms.Button button97;
		private global::System.Windows.Forms.Button button100;
		private global::System.Windows.Forms.TextBox textBox133;
		private global::System.Windows.Forms.Label label182;
		private global::System.Windows.Forms.ComboBox comboBox13;
		private global::System.Windows.Forms.Label label183;
		private global::System.Windows.Forms.Label label187;
		private global::System.Windows.Forms.Label label186;
		private global::System.Windows.Forms.Label label185;
		private global::System.Windows.Forms.Label label184;
		private global::System.Windows.Forms.Label label188;
		private global::System.Windows.Forms.Button button101;
		private global::System.Windows.Forms.ToolTip toolTip20;
		private global::System.Windows.Forms.ToolTip toolTip19;
		private global::System.Windows.Forms.ToolTip toolTip17;
		private global::System.Windows.Forms.ToolTip toolTip18;
		private global::System.Windows.Forms.ToolTip toolTip21;
		private global::System.Windows.Forms.Button button102;
		private global::System.Windows.Forms.Label label105;
		private global::System.Windows.Forms.TextBox textBox134;
		private global::System.Windows.Forms.TextBox textBox135;
		private global::System.Windows.Forms.Label label106;
		private global::System.Windows.Forms.Button button103;
		private global::System.Windows.Forms.Button button65;
		private global::System.Windows.Forms.Button button66;
		private global::System.Windows.Forms.Button button67;
		private global::System.Windows.Forms.Button button68;
		private global::System.Windows.Forms.Button button104;
		private global::System.Windows.Forms.Button button105;
		private global::System.Windows.Forms.Label label1;
		private global::System.Windows.Forms.Label label15;
/// <summary>
/// satname is null and mytime is DateTime.MinValue until some later code assigns them; nothing in
/// the constructor sets either one.
/// </summary>
private string satname;
		private global::System.DateTime mytime;
		private global::System.Threading.Thread forThread;
		/// <summary>
		/// MOTIONCODE starts at 3 and MOTIONINPROGRESS at false. GPSLOCKED is an Int32 starting at
		/// 1 rather than a Boolean, so code reads it through numeric comparisons.
		/// </summary>
		private int MOTIONCODE = 3;
		private Boolean MOTIONINPROGRESS = false;
		private Int32 GPSLOCKED = 1;
		private global::System.Threading.Thread sun_power_thread;
		/// <summary>
		/// The sky-sweep read values, SKYSCAN and On are doubles that start at 0.0 and are not
		/// touched by the constructor.
		/// </summary>
		private double azskysweep_read = 0.0;
		private double elskysweep_read = 0.0;
		private double SKYSCAN = 0.0;
		private double On = 0.0;
		/// <summary>
		/// Field initializers run before the constructor body, so GPS_log.txt and sky.txt are
		/// opened as soon as the form object is allocated. Both relative paths resolve against the
		/// process's current directory, not the executable's folder. StreamWriter(string)
		/// overwrites an existing file, so each run starts both logs empty. If either file cannot
		/// be opened, the exception escapes and the form is never constructed.
		/// </summary>
		private StreamWriter gpsfile = new StreamWriter("GPS_log.txt");
		private StreamWriter skyfile = new StreamWriter("sky.txt");
		private double SamplesPerFrame = 1024;
		/// <summary>
		/// Six SerialPort objects are created unopened with the class defaults: port COM1, 9600
		/// baud, 8 data bits, no parity and one stop bit. Each one needs a port name and settings
		/// and must be opened before use, because reading or writing a closed SerialPort throws
		/// InvalidOperationException.
		/// </summary>
		private SerialPort port = new SerialPort();
		private SerialPort port2 = new SerialPort();
		private SerialPort portPCR1000 = new SerialPort();
		private SerialPort portTS2000 = new SerialPort();
		private SerialPort portTransceiver = new SerialPort();
		private SerialPort portGPS = new SerialPort();
		/// <summary>
		/// CurrentDataMode starts as "Text". TRANSCEIVER and, further down, CONTROLLER start as
		/// fixed strings. load_profile runs later in the constructor, so if it assigns these
		/// fields, the profile's values replace these defaults.
		/// </summary>
		private String CurrentDataMode = "Text";
		private String TRANSCEIVER = "FT857";
		private int WaitAfterWrite = 150;
		private int WaitAfterRead = 100;
		private int az_el_sweep_enabled = 0;
		/// <summary>
		/// 0x040000 is 262,144 doubles, about 2 MB, allocated along with the form. The counters and
		/// accumulators below it (i, average, frames, frames_shown, audioPower) all start at zero.
		/// </summary>
		private double[] samples = new double[0x040000];
		int i = 0;
		double numbersamples = 2048.0;
		double average = 0.0;
		double frames = 0.0;
		int frames_shown = 0;
		/// <summary>
		/// maxVal starts at -1000 and minVal at +1000, the reverse of a real range. A difference
		/// maxVal - minVal taken before any value has updated them comes out as -2000, not as zero
		/// or a positive span.
		/// </summary>
		double maxVal = -1000.0;
		double minVal = 1000.0;
		double deltaVal = 0.0;
		double maxSample = -2e-17;
		double NoiseFloor = -200.0;
		/// <summary>
		/// Math.Pow(10, -20) is evaluated once at construction and gives 1e-20; 10 × log10(1e-20)
		/// is -200, which is the same as NoiseFloor's starting value on a decibel scale.
		/// </summary>
		double NoiseFloor_number = Math.Pow(10, -20);
		double audioPower = 0.0;
		/// <summary>
		/// This is only the field's starting value. The constructor's decision to run
		/// init_EME_FUN_PWM compares comboBox1.Text, not this field, so the two can disagree unless
		/// other code keeps them in step.
		/// </summary>
		private string CONTROLLER = "SPID_BIG_RAS";
		/// <summary>
		/// Offsets start at zero, so until something sets them, any angle that has them added or
		/// subtracted comes through unchanged.
		/// </summary>
		private double az_offset = 0.0;
		private double el_offset = 0d;
		/// <summary>
		/// GOTO_or_AUTO starts as "GOTO". The goto and auto target pairs below are separate fields
		/// with the same starting values, 200 and 20, so switching the mode string does not by
		/// itself change which numbers are present.
		/// </summary>
		private string GOTO_or_AUTO = "GOTO";
		/// <summary>
		/// Both accuracy values start at 1.0, with the same value for azimuth and elevation until
		/// something assigns them.
		/// </summary>
		private double az_accuracy1 = 1.0;
		private double el_accuracy1 = 1.0;
		private double az_deg_goto_target = 200.0;
		private double el_deg_goto_target = 20.0;
		private double az_deg_auto_target = 200.0;
		private double el_deg_auto_target = 20.0;
		private double el_pul_per_DEG = 2.0;
		private double az_pul_per_DEG = 2.0;
		private string map65_file = "";
		private string wsjt_file = "";
		/// <summary>
		/// gpsport_baudrate is stored apart from portGPS. The SerialPort object keeps its default
		/// 9600 baud until this value, or another one, is assigned to its BaudRate.
		/// </summary>
		private int gpsport_baudrate = 4800;
		private int number_of_tracking_satellites = 5;
		/// <summary>
		/// gotoaz and gotoel start at -100.0 rather than zero, so code can tell them apart from an
		/// assigned target of 0. first_goto starts at 1.0.
		/// </summary>
		private double gotoaz = -100.0;
		private double gotoel = -100.0;
		private double first_goto = 1.0;
		/// <summary>
		/// Created during field initialization, before InitializeComponent runs. It is public and
		/// typed as the ISatellites interface, so callers see only that interface. If constructing
		/// SatellitesClass throws, form creation fails along with it.
		/// </summary>
		public DJTSatLib.ISatellites ISat = new DJTSatLib.SatellitesClass();
		/// <summary>
		/// The scan text starts with a header line ending in a carriage return and line feed, so
		/// later appended text begins on a new line in a Windows text box or file.
		/// </summary>
		private string scan_results = "Results\r\n";
		/// <summary>
		/// Startup order matters here. Controls must exist before defaults are written, defaults
		/// must be written before load_profile so the profile can override them, and the form is
		/// shown before the modal questions so they appear over a visible window. The constructor
		/// does not return until both dialogs are answered and any chosen connection calls have
		/// finished.
		/// </summary>
		public Form1()
		{
			// Must come first: it creates every control and assigns its field, and each later line
			// that touches a control would otherwise throw NullReferenceException.
			InitializeComponent();
			// Setting the culture affects only this UI thread, so parsing and formatting of
			// numbers on this thread use '.' as the decimal separator. Thread-pool threads used by
			// the background workers keep their own culture. Any failure is swallowed so that
			// startup continues with the system culture.
			try
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
			}
			catch (Exception) { }
			// GetPortNames can return an empty array, in which case the three combo boxes get no
			// entries. The order of the names it returns is not guaranteed, so items are added
			// unsorted, in the same order, to all three boxes.
			foreach (string s in SerialPort.GetPortNames())
			{
				comboBox3.Items.Add(s);
				comboBox5.Items.Add(s);
				comboBox9.Items.Add(s);
			}
			tabControl1.SelectedIndex = 0;
			// backgroundWorker1 and backgroundWorker4 get both progress reporting and
			// cancellation, while backgroundWorker2 gets only cancellation. A ReportProgress call
			// on backgroundWorker2 would throw.
			backgroundWorker1.WorkerReportsProgress = true;
			backgroundWorker1.WorkerSupportsCancellation = true;
			backgroundWorker2.WorkerSupportsCancellation = true;
			backgroundWorker4.WorkerReportsProgress = true;
			backgroundWorker4.WorkerSupportsCancellation = true;
			// These text defaults are written before load_profile runs, so any of these boxes that
			// the profile also writes ends up with the profile's value. Boxes the profile does not
			// touch keep these defaults.
			textBox2.Text = "5";
			textBox3.Text = "17";
			textBox8.Text = "0";
			textBox9.Text = "0";
			textBox17.Text = "200";
			textBox19.Text = "10";
			textBox22.Text = "115";
			textBox23.Text = "270";
			textBox24.Text = "90";
			textBox25.Text = "0";
			// Unchecks radioButton15 and checks radioButton14 explicitly, so the initial choice
			// does not depend on the designer state.
			radioButton15.Checked = false;
			radioButton14.Checked = true;
			// The two tracking check boxes start enabled and button12 starts disabled, before the
			// profile or any connection attempt runs.
			TRACKELNOW.Enabled = true;
			TRACKNOW.Enabled = true;
			button12.Enabled = false;
			// GetDevices runs before load_profile, so anything it fills in is present when the
			// profile is applied.
			GetDevices();
			// Relative path, resolved against the current directory the same way as the two log
			// files.
			load_profile("init.txt");
			// Shows the form before the modal questions below, so the dialogs appear over a
			// visible window instead of with nothing behind them.
			Show();
			// Setting SelectedIndex to 1 requires comboBox7 to hold at least two items by this
			// point, from the designer or the profile. Otherwise it throws
			// ArgumentOutOfRangeException and the constructor fails.
			comboBox7.SelectedIndex = 1;
			DialogResult Result;
			// MessageBox.Show is modal and blocks the constructor until the user answers.
			// Answering No skips the connection call entirely, and nothing else in the constructor
			// retries it.
			Result = MessageBox.Show("Connect to CONTROLLER as defined in init.txt?",
				"CONTROLLER?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);
			if (Result == DialogResult.Yes)
			{
				// The port is opened first. The following check then runs init_EME_FUN_PWM only
				// when comboBox1 holds that exact text; C# string == is ordinal and
				// case-sensitive, so any other spelling or casing skips the initialization.
				open_port_connect_PIC();
				if (this.comboBox1.Text == "EME_FUN_PWM") init_EME_FUN_PWM();
			}

			// The second question is asked whatever the answer to the first, so the transceiver
			// can be connected without the controller and the controller without the transceiver.
			Result = MessageBox.Show("Connect to TRANSCEIVER as defined in init.txt",
				"TRANSCEIVER?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);
			if (Result == DialogResult.Yes)
			{
				open_CAT_connect();
			}
			// STOP's colour is set in code after the connection attempts, so it stays red whatever
			// the profile or designer set earlier.
			STOP.BackColor = Color.Red;
			// obj_position runs after both connection choices, so the result of any connection
			// made above is already in place when it runs.
			obj_position();
			// Written after load_profile, so any value the profile put into textBox75 is replaced
			// by this fixed text at startup.
			textBox75.Text = "JJ00AA";
			// The form is already visible from the earlier Show call, so this second call changes
			// nothing when the window is still open.
			Show();
		}

		/// <summary>
		/// disposing is true when Dispose() is called and false when called from a finalizer. Only
		/// in the first case is the managed components container released. base.Dispose must run in
		/// both cases so the window handle and the Form's own resources are freed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

	}

}
