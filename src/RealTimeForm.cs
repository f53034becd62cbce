using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DT_171H.Chart;
using DT_171H.data;
using DT_171H.Protocal;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using ZedGraph;


namespace DT_171H
{
    public partial class RealTimeForm : Form
    {

        #region Global Value

        public static bool isOpenState = false;


        public int OpenOrSave
        {
            set
            {
                if (value == 0)
                {
                    try
                    {
                        OpenExcelData();
                      
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Files format error!");
                    }
                }
                else if (value == 1)
                {
                    if (this.tabControl_show.SelectedIndex == 0)
                    {
                        if (this.dataGridView1.RowCount < 1)
                        {
                            MessageBox.Show("Data is not saved!");
                            return;
                        }
                        dataGridViewSaveToCSV(dataGridView1);

                    }
                    if (this.tabControl_show.SelectedIndex == 1)
                    {
                        if (this.dataGridView2.RowCount < 1)
                        {
                            MessageBox.Show("Data is not saved!");
                            return;
                        }
                        dataGridViewSaveToCSV(dataGridView2);
                    }
                }
             
            }
        }

        /// <summary>
        /// 打开测量数据文件
        /// </summary>
        private void OpenExcelData()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Open Meter Files";
            openFileDialog1.Filter = "Meter Files(*.ZIMTR) | *.ZIMTR|ALL Files(*.*) | *.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                isfirstOpen = true;
                string file = Path.GetFileName(openFileDialog1.FileName);
                string fileSavePath = Path.GetDirectoryName(openFileDialog1.FileName);
                string path = openFileDialog1.FileName;

                if (!File.Exists(path))
                {
                    MessageBox.Show(string.Format("File {0} does not Exist", path));
                    return;
                }
                
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Binder = new ClassSerializeBinder();
                    ClassSerialize deSerializeData = binaryFormatter.Deserialize(fileStream) as ClassSerialize;
                    fileStream.Close();

                    //获取文件信息

                    List<string[]> mylist = deSerializeData.DataContent;

                    //初始化下载
                    ItemSortIndex = 1;
                    dataList_download.Clear();
                    resetDownload();
                    dataGridView2.Rows.Clear();
                    isStopOpen = false;
                    downprocess = new downProcessForm();
                    downprocess.Owner = this;
                    downprocess.Text = "Opening...";
                    downprocess.progressBar1.Maximum = mylist.Count;
                    downprocess.Cancel_Process_Event += new System.EventHandler(downprocess_Cancel_Process_Event);
                    new Thread(new ParameterizedThreadStart(OpenData)) { IsBackground = true }.Start(mylist);
                    downprocess.ShowDialog();

                }

            }
        }

        public void StartRunOpenFile(string meterFile)
        {
            try
            {
                isfirstOpen = true;
                using (FileStream fileStream = new FileStream(meterFile, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Binder = new ClassSerializeBinder();
                    ClassSerialize deSerializeData = binaryFormatter.Deserialize(fileStream) as ClassSerialize;
                    fileStream.Close();

                    //获取文件信息

                    List<string[]> mylist = deSerializeData.DataContent;

                    //初始化下载
                    ItemSortIndex = 1;
                    dataList_download.Clear();
                    resetDownload();
                    dataGridView2.Rows.Clear();
                    isStopOpen = false;
                    downprocess = new downProcessForm();
                    downprocess.Owner = this;
                    downprocess.Text = "Opening...";
                    downprocess.progressBar1.Maximum = mylist.Count;
                    downprocess.Cancel_Process_Event += new System.EventHandler(downprocess_Cancel_Process_Event);
                    new Thread(new ParameterizedThreadStart(OpenData)) { IsBackground = true }.Start(mylist);
                    downprocess.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }
        private void OpenData(object value)
        {
            List<string[]> mylist = value as List<string[]>;
            for (int i = 0; i < mylist.Count; i++)
            {
                if (isStopOpen)
                {

                    UpdateGraphUI2();
                    return;
                }
                if (dataGridView2.InvokeRequired)
                {
                    dataGridView2.Invoke((MethodInvoker)delegate
                    {
                        showDataThread(mylist[i]);
                    }
                    );
                }
                else
                {
                    showDataThread(mylist[i]);
                }
                new Thread(new ParameterizedThreadStart(showUIProcess_open)) { IsBackground = true }.Start(i);
            }
        }

        private void showUIProcess_open(object inum)
        {
            int iNum = (int)inum;

            try
            {
                if (downprocess.InvokeRequired)
                {
                    downprocess.Invoke((MethodInvoker)delegate
                    {
                        downprocess.processValue = iNum;

                        if (iNum == downprocess.progressBar1.Maximum - 1)
                        {
                            downprocess.Close();
                            UpdateGraphUI2();
                        }

                    }
                    );
                }
                else
                {
                    downprocess.processValue = iNum;

                    if (iNum == downprocess.progressBar1.Maximum - 1)
                    {
                        downprocess.Close();
                        UpdateGraphUI2();
                    }
                }
            }
            catch { }
        }



        private void downprocess_Cancel_Process_Event(object sender, EventArgs e)
        {
            isStopOpen = true;
        }
        /// <summary>
        /// 格式化
        /// </summary>
        private void formatDataGrid()
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Columns[0].Name = "Path Name";
            dataGridView1.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
        }

        /// <summary>
        /// 保存记录的测量数据
        /// </summary>
        /// <param name="dataGridView"></param>
        private void dataGridViewSaveToCSV(DataGridView dataGridView)
        {

            if (dataGridView.Rows.Count == 0)
            {
                MessageBox.Show("No data available!", "Meterbox", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Meter Files(*.ZIMTR) | *.ZIMTR|CSV Files (*.CSV)|*.CSV";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = null;
            saveFileDialog.Title = "Save path of the file to be exported";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog.FilterIndex == 1)
                {
                    List<string[]> ListData = new List<string[]>();
                    if (tabControl_show.SelectedIndex == 0)
                    {
                        ListData = dataList_realtime;

                    }
                    else
                    {
                        ListData = dataList_download;

                    }
                    
                    if (ListData != null && ListData.Count > 0)
                    {
                        isFileSave = true;
                        ClassSerialize recordData = ClassSerialize.GetSingleton();
                        recordData.DataContent = ListData;
                        recordData.DataNum = ListData.Count;
                        recordData.DataTime = DateTime.Now.ToShortDateString();
                        using (FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Create))
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            bf.Serialize(fs, recordData);
                            fs.Close();
                        }

                    }
                    return;
                }

                Stream myStream = saveFileDialog.OpenFile();
                StreamWriter sw = new StreamWriter(myStream, Encoding.UTF8);
    
                string str = "";
                try
                {

                    //写标题
                    for (int i = 0; i < dataGridView.ColumnCount; i++)
                    {
                        if (i > 0)
                        {
                            str += ",";
                        }
                        str += dataGridView.Columns[i].HeaderText;
                    }
                    str.Remove(str.Length - 1);
                    sw.WriteLine(str);

                    //写内容
                    str = "";
                    for (int j = 0; j < dataGridView.Rows.Count; j++)
                    {
                        str = "";
                        for (int k = 0; k < dataGridView.Columns.Count; k++)
                        {
                            if (k > 0)
                            {
                                str += ",";
                            }
                            if (dataGridView.Rows[j].Cells[k].Value == null)
                            {
                                str += "";
                            }
                            else
                            {
                                string tempStr = dataGridView.Rows[j].Cells[k].Value.ToString().Trim();
                                str += tempStr.Replace(",", "，");
                            }
                        }
                        str.Remove(str.Length - 1);
                        sw.WriteLine(str);
                    }
                    sw.Close();
                    myStream.Close();
                    //保存成功 传值
                    //是否保存参数
                    isFileSave = true;
                    MessageBox.Show("Data has been exported to：" + saveFileDialog.FileName, "Exporting Completed",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Exporting Error", MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
                }
            }
        }

        
        public int ItemSortIndex
        {
            get
            {
                return tabControl_show.SelectedIndex;
            }
            set
            {
                tabControl_show.SelectedIndex = value;
            }

        }

        #endregion
      
        public string autoSaveName = "Sample_Rate";
        private System.ComponentModel.IContainer components = null;
        public bool isfirstRecord = true;
        public int maxNum = Properties.Settings.Default.realtime_Max;//最大显示记录个数
        public bool isfirstDownload = false;
        public bool isDownload = false;
        public bool isfirstOpen = false;
        public bool isFileSave = true;//打开的数据是否已经保存
        private bool isStopOpen = false;
        private int recordNum = 0;//测量记录个数
        //用于保存打开或实时测量数据用于保存到Excel文件使用
        public List<string[]> dataList_download = new List<string[]>();//下载,打开
        public List<string[]> dataList_realtime = new List<string[]>();//测量

        private downProcessForm downprocess;
        public string deviceName;

        object lockRect1 = new object();
        PointPairList tempList2 = new PointPairList();
        PointPairList humList2 = new PointPairList();

        PointPairList tempList1 = new PointPairList();
        PointPairList humList1 = new PointPairList();

        public RealTimeForm()
        {
            InitializeComponent();
        }

        #region 基本定义
        public string getHexString
        {
            get
            {
                return "";
            }
            set { }
        }

        private byte[] byteHex;
        public byte[] getbyteHex
        {
            get
            {
                return byteHex;
            }
            set
            {
                
                maxNum = Properties.Settings.Default.realtime_Max;
                byteHex = value;
                //实时界面是0
                if (0 == ItemSortIndex)
                {
                    panel_showTemp.Invalidate();

                }
            }

        }
        public string[] downData
        {
            set
            {
                showDataThread(value);
            }
        }

        public void resetDownload()
        {
            try
            {
                tempList2.Clear();
                humList2.Clear();
                userControl_Chart2.zedGraphControl_chart.GraphPane.CurveList.Clear();
                userControl_Chart2.zedGraphControl_chart.GraphPane.GraphObjList.Clear();
                userControl_Chart2.zedGraphControl_chart.AxisChange();
                userControl_Chart2.zedGraphControl_chart.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// 参数设置参数变化后重绘曲线状态
        /// </summary>
        public void ReUpdateGraph()
        {
            try
            {
                tempList2.Clear();
                humList2.Clear();
                userControl_Chart2.zedGraphControl_chart.GraphPane.CurveList.Clear();
                userControl_Chart2.zedGraphControl_chart.GraphPane.GraphObjList.Clear();
                userControl_Chart2.zedGraphControl_chart.AxisChange();
                userControl_Chart2.zedGraphControl_chart.Refresh();
            }
            catch { }
          
              for(int i=0;i<dataList_download.Count;i++)
            {
                showGraphThread(dataList_download[i]);
            }
            userControl_Chart2.zedGraphControl_chart.AxisChange();
            userControl_Chart2.zedGraphControl_chart.Refresh();
        }

        /// <summary>
        /// 数据表格处理事件
        /// </summary>
        /// <param name="value"></param>
        private void showDataThread(string[] value)
        {

            //进入下载点击下载需要上传 “ssd” 或 "hsd"
            if (isDownload)
            {
                lock (lockRect1)
                {
                    if (isfirstDownload)
                    {
                        if (0 == Properties.Settings.Default.temp_sort)//显示华氏度（"hsd"）一个字符串；
                        {
                            dataList_download.Add(new string[] { "hsd" });
                        }
                        else//显示摄氏度
                        {
                            dataList_download.Add(new string[] { "ssd" });
                        }
                    }
                    try
                    {
                        dataGridView2.Rows.Add(value);
                    }
                    catch { }
                    dataList_download.Add(value);
                }
            }//从文件打开或实时记录
            else
            {
                //获取数据头 确定温度方式
                string type = value[0];
                if (isfirstOpen)
                {
                    //显示华氏度（"hsd"）一个字符串；
                    if (type == "hsd")
                    {
                        dataList_download.Add(new string[] { "hsd" });
                    }
                    else//显示摄氏度
                    {
                        dataList_download.Add(new string[] { "ssd" });
                    }
                }

                try
                {
                    if (type == "ssd" || type == "hsd")
                    {

                    }
                    else
                    {
                        dataGridView2.Rows.Add(value);
                    }
                }
                catch
                {

                }
                if (!isfirstOpen || (type != "ssd" && type != "hsd"))//a file's own mark is in the list already
                {
                    dataList_download.Add(value);
                }
            }
     

            ////曲线
            showGraphThread(value);
        }

        /// <summary>
        /// 绘制曲线
        /// </summary>
        /// <param name="svalue"></param>
        private void showGraphThread(object svalue)
        {
            string[] value = (string[])svalue;
            string type = value[0];
            //显示华氏度（"hsd"）一个字符串；
            if (type == "hsd")
            {

                showDataState = 0;
                graph2_method1(userControl_Chart2);
            }
            else if (type == "ssd")//显示摄氏度
            {
                showDataState = 1;
                graph2_method1(userControl_Chart2);
            }
            else if (value[0] == "1")
            {
                this.graph2(userControl_Chart2, Convert.ToDouble(value[1]), Convert.ToDouble(value[2]), value[3]);
            }
            else
                UpdateGraph2(userControl_Chart2,
                          value[1], value[2], value[3]);

 
        }

        private void RealTimeForm_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            //正常版本
            this.WindowState = FormWindowState.Maximized;

            userControl_Chart1.isChecked = true;
            userControl_Chart2.isChecked = true;
            
        }
        //绘制界面的温湿度
        private void panel_showTemp_Paint(object sender, PaintEventArgs e)
        {
            //记录边框的设置
            Pen myPen = new Pen(Brushes.DarkGray, 4);
            myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            e.Graphics.DrawRectangle(myPen,
                   e.ClipRectangle.X + 2,
                   e.ClipRectangle.Y + 2,
                   e.ClipRectangle.Width - 4,
                   e.ClipRectangle.Height - 4);
            //判断是否是 DT-171H精度 的返回值
            if (dt171protocal.hexStringIsCorrectRealData(byteHex))
            {


                if (dataGridView1.Rows.Count >= maxNum)
                {
                    e.Graphics.DrawString("Record data is already the maximum", new Font("Arial", 12, FontStyle.Bold),
                    Brushes.Gray, new PointF(11, 96));

                    return;
                }
                string str_temp = dt171protocal.getRealDataTemp(byteHex[5], byteHex[6]).ToString("F1");
                float temp_show = float.Parse(str_temp);
                int temp_sort = Properties.Settings.Default.temp_sort;
                if (temp_sort == 0)
                {
                    str_temp = (temp_show * 1.8f + 32).ToString("f1");
                    e.Graphics.DrawString(str_temp, new Font("Arial", 40, FontStyle.Bold),
                         Brushes.Black, new PointF(20, 22));
                    e.Graphics.DrawString("°F", new Font("Arial", 20, FontStyle.Bold),
                        Brushes.Green, new PointF(240, 42));
                    dataGridView1.Columns["dataGridViewTextBoxColumn2"].HeaderText = "Temp(°F)";
                    dataGridView1.Columns["dataGridViewTextBoxColumn3"].HeaderText = "Hum (%RH)";
                }
                else
                {
                    e.Graphics.DrawString(str_temp, new Font("Arial", 40, FontStyle.Bold),
                 Brushes.Black, new PointF(20, 22));
                    e.Graphics.DrawString("°C", new Font("Arial", 20, FontStyle.Bold),
                        Brushes.Green, new PointF(240, 42));
                    dataGridView1.Columns["dataGridViewTextBoxColumn2"].HeaderText = "Temp(°C)";
                    dataGridView1.Columns["dataGridViewTextBoxColumn3"].HeaderText = "Hum(%RH)";
                }
                string str_humi = dt171protocal.getRealDataTemp(byteHex[7], byteHex[8]).ToString("F1");
                e.Graphics.DrawString(str_humi, new Font("Arial", 40, FontStyle.Bold),
               Brushes.Black, new PointF(20, 120));

                e.Graphics.DrawString("%RH", new Font("Arial", 20, FontStyle.Bold),
                    Brushes.Green, new PointF(240, 140));

                dataGridView1.Rows.Insert(0, new string[] { "" + (++recordNum), str_temp, str_humi,
                DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss")});



                if (isfirstRecord)
                {
                    isfirstRecord = false;
                    graph1(userControl_Chart1, float.Parse(str_temp), float.Parse(str_humi), (new XDate(DateTime.Now.AddSeconds(-1))));

                    //显示华氏度（"hsd"）一个字符串；
                    if (temp_sort == 0)
                    {
                        dataList_realtime.Add(new string[] { "hsd" });
                    }
                    else if (temp_sort == 1)//显示摄氏度
                    {
                        dataList_realtime.Add(new string[] { "ssd" });
                    }

                }
                dataList_realtime.Add(new string[]{""+recordNum,  str_temp,
                str_humi, DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss")});
                UpdateGraph1(userControl_Chart1, str_temp, str_humi, "Time");

                //记录文件
                try
                {
                    string mm = recordNum + "," + str_temp + "," + str_humi
                        + "," + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n";

                    File.AppendAllText(Application.StartupPath + "\\RecordData\\" + this.autoSaveName + ".csv", mm);
                }
                catch { }

            }
            else
            {
                e.Graphics.DrawString("Click the Real-time button start record", new Font("Arial", 12, FontStyle.Bold),
               Brushes.Gray, new PointF(11, 96));
            }
            byteHex = null;
        }
        /// <summary>
        /// 实时界面数据刷新
        /// </summary>
        /// <param name="userChart"></param>
        /// <param name="temp"></param>
        /// <param name="hum"></param>
        /// <param name="datetime"></param>
        private void UpdateGraph1(UserControl_Chart userChart, String temp, String hum, String datetime)
        {
            try
            {
                if (userChart.InvokeRequired)
                {
                    userChart.BeginInvoke((MethodInvoker)delegate
                    {
                        userChart.zedGraphControl_chart.GraphPane.XAxis.Title.Text = datetime;
                    }
                    );
                }
                else
                {
                    userChart.zedGraphControl_chart.GraphPane.XAxis.Title.Text = datetime;
                }
            }
            catch { }
            double nowtemp = (new XDate(DateTime.Now));
            double nowTempe = double.Parse(temp);
            double nowHum = double.Parse(hum);
            tempList1.Add(nowtemp, nowTempe);
            humList1.Add(nowtemp, nowHum);
            try
            {
                if (userChart.InvokeRequired)
                {
                    userChart.BeginInvoke((MethodInvoker)delegate
                    {
                        userChart.zedGraphControl_chart.AxisChange();
                        userChart.zedGraphControl_chart.Refresh();
                    }
                    );
                }
                else
                {
                    userChart.zedGraphControl_chart.AxisChange();
                    userChart.zedGraphControl_chart.Refresh();
                }
            }
            catch { }
        }

        /// <summary>
        /// 下载界面数据刷新
        /// </summary>
        /// <param name="userChart"></param>
        /// <param name="temp"></param>
        /// <param name="hum"></param>
        /// <param name="datetime"></param>
        private void UpdateGraph2(UserControl_Chart userChart, String temp, String hum, String datetime)
        {
            try
            {
                if (userChart.InvokeRequired)
                {
                    userChart.BeginInvoke((MethodInvoker)delegate
                    {
                        userChart.zedGraphControl_chart.GraphPane.XAxis.Title.Text = "Time";
                    }
                    );
                }
                else
                {
                    userChart.zedGraphControl_chart.GraphPane.XAxis.Title.Text = "Time";
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            double nowtime;
            try
            {
                DateTime siteTime = DateTime.ParseExact(datetime, "MM/dd/yyyy HH:mm:ss", CultureInfo.CurrentCulture);
                nowtime = (new XDate(siteTime));
            }
            catch
            {
                DateTimeFormatInfo fmt = new DateTimeFormatInfo();
                fmt.ShortDatePattern = "MM/dd/yyyy HH:mm:ss";
                DateTime siteTime = Convert.ToDateTime(datetime, fmt);
                nowtime = (new XDate(siteTime));
            }
            double nowTempe = double.Parse(temp);
            double nowHum = double.Parse(hum);
            tempList2.Add(nowtime, nowTempe);
            humList2.Add(nowtime, nowHum);
            if (tempList2.Count != 100) return;
            try
            {
                if (userChart.InvokeRequired)
                {
                    userChart.BeginInvoke((MethodInvoker)delegate
                    {
                        userChart.zedGraphControl_chart.AxisChange();
                        userChart.zedGraphControl_chart.Refresh();
                    }
                    );
                }
                else
                {
                    userChart.zedGraphControl_chart.AxisChange();
                    userChart.zedGraphControl_chart.Refresh();
                }
            }
            catch { }
        }

        public void UpdateGraphUI2()
        {
            try
            {
                if (userControl_Chart2.IsHandleCreated)
                    if (userControl_Chart2.InvokeRequired)
                    {
                        userControl_Chart2.BeginInvoke((MethodInvoker)delegate
                        {
                            userControl_Chart2.zedGraphControl_chart.AxisChange();
                            userControl_Chart2.zedGraphControl_chart.Refresh();
                        }
                        );
                    }
                    else
                    {
                        userControl_Chart2.zedGraphControl_chart.AxisChange();
                        userControl_Chart2.zedGraphControl_chart.Refresh();
                    }
            }
            catch { }


        }

        #endregion



       
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RealTimeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
     
        /// <summary>
        /// 初始化图表
        /// </summary>
        /// <param name="userChart"></param>
        private void graph1(UserControl_Chart userChart, float start_temp, float start_hum, double time)
        {
            if (userChart.InvokeRequired)
            {
                userChart.BeginInvoke((MethodInvoker)delegate
                        {
                            graph1_method1(userChart);

                        }
                );
            }
            else
            {
                graph1_method1(userChart);
            }
            if (userChart.InvokeRequired)
            {
                userChart.BeginInvoke((MethodInvoker)delegate
                        {
                            graph_method2(userChart);
                        }
                );
            }
            else
            {
                graph_method2(userChart);
            }
        }
        private void graph_method2(UserControl_Chart userChart)
        {
            GraphicsPath symbolPath = new GraphicsPath();
            symbolPath.AddEllipse(-0.15f, -0.15f, 0.3f, 0.3f);
            LineItem curve = userChart.zedGraphControl_chart.GraphPane.AddCurve("Temperature", tempList1,
                Color.Red, SymbolType.Circle);
            curve.Symbol.Fill = new Fill(Color.Red);
            curve.Color = Color.Red;
            curve.Symbol.Type = SymbolType.UserDefined;
            curve.Symbol.UserSymbol = symbolPath;
            curve = userChart.zedGraphControl_chart.GraphPane.AddCurve("Humidity", humList1,
                Color.Blue, SymbolType.UserDefined);
            curve.Symbol.Fill = new Fill(Color.Blue);
            curve.Color = Color.Blue;
            curve.Symbol.Type = SymbolType.UserDefined;
            curve.Symbol.UserSymbol = symbolPath;
            curve.IsY2Axis = true;

            userChart.zedGraphControl_chart.GraphPane.XAxis.MajorGrid.IsVisible = true;
            userChart.zedGraphControl_chart.GraphPane.Y2Axis.IsVisible = true;


            userChart.zedGraphControl_chart.GraphPane.Fill.IsScaled = true; //渐变色
            userChart.zedGraphControl_chart.GraphPane.Chart.Fill = new Fill(
                Color.White, Color.White, 45.0F);

            userChart.zedGraphControl_chart.AxisChange();
            userChart.zedGraphControl_chart.Refresh();
        }

    
        private void graph1_method1(UserControl_Chart userChart)
        {
            userChart.zedGraphControl_chart.GraphPane.Title.Text = "Datalogger Graph";
            userChart.zedGraphControl_chart.GraphPane.XAxis.Title.Text = "Time";
            int temp_state = Properties.Settings.Default.temp_sort;//“0”为华氏度，“1”为摄氏度
            if (temp_state == 0)
            {
                userChart.zedGraphControl_chart.GraphPane.YAxis.Title.Text = "Temperature (°F)";
            }
            else
            {
                userChart.zedGraphControl_chart.GraphPane.YAxis.Title.Text = "Temperature (°C)";
            }

            userChart.zedGraphControl_chart.GraphPane.Y2Axis.Title.Text = "Humidity (%RH)";

            userChart.zedGraphControl_chart.GraphPane.XAxis.Type = AxisType.DateAsOrdinal;
            userChart.zedGraphControl_chart.GraphPane.XAxis.Scale.MaxAuto = true;
            userChart.zedGraphControl_chart.GraphPane.XAxis.MajorGrid.IsVisible = true;
            userChart.zedGraphControl_chart.GraphPane.YAxis.MajorGrid.IsVisible = true;
            userChart.zedGraphControl_chart.IsShowVScrollBar = false;
        }

        /// <summary>
        /// 下载/打开 曲线样式
        /// </summary>
        /// <param name="userChart"></param>
        /// <param name="start_temp"></param>
        /// <param name="start_hum"></param>
        /// <param name="time"></param>
        private void graph2(UserControl_Chart userChart, double start_temp, double start_hum, String time)
        {
            if (userChart.InvokeRequired)
            {
                userChart.BeginInvoke((MethodInvoker)delegate
                        {
                            graph2_method1(userChart);

                        }
                );
            }
            else
            {
                graph2_method1(userChart);
            }

            double nowtemp;
            try
            {
                DateTime siteTime = DateTime.ParseExact(time, "MM/dd/yyyy HH:mm:ss", CultureInfo.CurrentCulture);
                nowtemp = (new XDate(siteTime));
            }
            catch
            {
                DateTimeFormatInfo fmt = new DateTimeFormatInfo();
                fmt.ShortDatePattern = "MM/dd/yyyy HH:mm:ss";
                DateTime siteTime = Convert.ToDateTime(time, fmt);
                nowtemp = (new XDate(siteTime));
            }
            for (int i = 0; i < 1; i++)
            {
                tempList2.Add(nowtemp, start_temp);
                humList2.Add(nowtemp, start_hum);
            }

            if (userChart.InvokeRequired)
            {
                userChart.BeginInvoke((MethodInvoker)delegate
                        {
                            graph2_method2(userChart);
                        }
                );
            }
            else
            {
                graph2_method2(userChart);
            }
        }

        /// <summary>
        /// 各种组件添加
        /// </summary>
        /// <param name="userChart"></param>
        private void graph2_method2(UserControl_Chart userChart)
        {
            GraphicsPath symbolPath = new GraphicsPath();
            symbolPath.AddEllipse(-0.15f, -0.15f, 0.3f, 0.3f);
            LineItem curve = userChart.zedGraphControl_chart.GraphPane.AddCurve("Temperature", tempList2,
                Color.Red, SymbolType.Circle);
            curve.Symbol.Fill = new Fill(Color.Red);
            curve.Color = Color.Red;
            curve.Symbol.Type = SymbolType.UserDefined;
            curve.Symbol.UserSymbol = symbolPath;
            curve = userChart.zedGraphControl_chart.GraphPane.AddCurve("Humidity", humList2,
                Color.Blue, SymbolType.UserDefined);
            curve.Symbol.Fill = new Fill(Color.Blue);
            curve.Color = Color.Blue;
            curve.Symbol.Type = SymbolType.UserDefined;
            curve.Symbol.UserSymbol = symbolPath;
            curve.IsY2Axis = true;

            userChart.zedGraphControl_chart.GraphPane.XAxis.MajorGrid.IsVisible = true;

            userChart.zedGraphControl_chart.GraphPane.Y2Axis.IsVisible = true;


            userChart.zedGraphControl_chart.GraphPane.Fill.IsScaled = true; //渐变色
            userChart.zedGraphControl_chart.GraphPane.Chart.Fill = new Fill(
                Color.White, Color.White, 45.0F);

            userChart.zedGraphControl_chart.AxisChange();
            userChart.zedGraphControl_chart.Refresh();
        }
        public int showDataState;//0表示华氏度 1 表示摄氏度

        /// <summary>
        /// 组件设置
        /// </summary>
        /// <param name="userChart"></param>
        private void graph2_method1(UserControl_Chart userChart)
        {
            userChart.zedGraphControl_chart.ZoomOutAll(userChart.zedGraphControl_chart.GraphPane);
            userChart.zedGraphControl_chart.GraphPane.Title.Text = "Datalogger Graph";

            userChart.zedGraphControl_chart.GraphPane.XAxis.Title.Text = "Time";


            if (isfirstOpen)
            {
                if (showDataState == 0)
                {
                    userChart.zedGraphControl_chart.GraphPane.YAxis.Title.Text = "Temperature (°F)";
                    dataGridView2.Columns["Column3"].HeaderText = "Temp(°F)";
                    dataGridView2.Columns["Column4"].HeaderText = "Hum(%RH)";
                }
                else
                {
                    userChart.zedGraphControl_chart.GraphPane.YAxis.Title.Text = "Temperature (°C)";
                    dataGridView2.Columns["Column3"].HeaderText = "Temp(°C)";
                    dataGridView2.Columns["Column4"].HeaderText = "Hum(%RH)";
                }
                isfirstOpen = false;
            }
            // 下载状态
            if (isfirstDownload)
            {
                int temp_state = Properties.Settings.Default.temp_sort;//“0”为华氏度，“1”为摄氏度
                if (temp_state == 0)
                {
                    userChart.zedGraphControl_chart.GraphPane.YAxis.Title.Text = "Temperature (°F)";
                    dataGridView2.Columns["Column3"].HeaderText = "Temp(°F)";
                    dataGridView2.Columns["Column4"].HeaderText = "Hum(%RH)";
                }
                else
                {
                    userChart.zedGraphControl_chart.GraphPane.YAxis.Title.Text = "Temperature (°C)";
                    dataGridView2.Columns["Column3"].HeaderText = "Temp(°C)";
                    dataGridView2.Columns["Column4"].HeaderText = "Hum(%RH)";
                }
                isfirstDownload = false;
                isDownload = false;
            }
            userChart.zedGraphControl_chart.GraphPane.Y2Axis.Title.Text = "Humidity (%RH)";

            userChart.zedGraphControl_chart.GraphPane.XAxis.Type = AxisType.DateAsOrdinal;
            userChart.zedGraphControl_chart.GraphPane.XAxis.Scale.MaxAuto = true;
            userChart.zedGraphControl_chart.GraphPane.XAxis.MajorGrid.IsVisible = true;
            userChart.zedGraphControl_chart.GraphPane.YAxis.MajorGrid.IsVisible = true;
            userChart.zedGraphControl_chart.IsShowVScrollBar = false;
        }
       
        private bool isFirstSelectIndex = true;//在初始化时，控制按钮点击一次
        private void tabControl_show_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (1 == tabControl_show.SelectedIndex)
            {
                if (isFirstSelectIndex)
                {
                    userControl_Chart2.isChecked = true;
                    isFirstSelectIndex = false;
                } 
            }
           
        }

        private void tabControl_show_TabIndexChanged(object sender, EventArgs e)
        {
        }
     
        #region //清除记录
        /// <summary>
        /// 停止实时显示之后，清除实时界面数据
        /// </summary>
        public void clearChartAndList()
        {
            //清除表格
            dataGridView1.Rows.Clear();
            //初始化图表
                userControl_Chart1.zedGraphControl_chart.GraphPane.CurveList.Clear();
                userControl_Chart1.zedGraphControl_chart.GraphPane.GraphObjList.Clear();
                userControl_Chart1.zedGraphControl_chart.AxisChange();
                userControl_Chart1.zedGraphControl_chart.Refresh();
            humList1.Clear();
            tempList1.Clear();
            isfirstRecord = true;
            dataList_realtime.Clear();
            recordNum = 0;
        }
        /// <summary>
        /// 清除记录表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (DialogResult.Yes == MessageBox.Show("Do you deleted  the recode data?", "delete recode",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                try
                {
                    //删除记录
                    dataGridView1.Rows.Clear();
                    
                        userControl_Chart1.zedGraphControl_chart.GraphPane.CurveList.Clear();
                        userControl_Chart1.zedGraphControl_chart.GraphPane.GraphObjList.Clear();
                        userControl_Chart1.zedGraphControl_chart.AxisChange();
                        userControl_Chart1.zedGraphControl_chart.Refresh();
                    humList1.Clear();
                    tempList1.Clear();
                    recordNum = 0;
                    isfirstRecord = true;
                    dataList_realtime.Clear();
                }
                catch { }
            }
        }
        #endregion

    
    }
}
