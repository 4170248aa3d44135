/*
 * Hosts a grid of video panels filled column by column, each tracked by a TelepanelEntity holding
 * the peer's user id, IP, microphone and Telepanel, and drives their preview and voice links.
 * Named commands arrive through BridgeConnect and reach TelepanelFun, which acts on every entry
 * whose ip matches. Adding a panel appends the entity to _panels before SetContentDefinition and
 * ChangeHeight, because both read _panels.Count to choose the cell and the window size. Window
 * position and a text box value are saved to user settings on close, drag and collapse, and
 * restored on load and expand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace HikPlayer
{
    /// <summary>
    /// Telebar.xaml 的交互逻辑
    /// </summary>
    public partial class Telebar : Window
    {
        /// <summary>
        /// Panel entries in the order they were added; an entry's index fixes its grid cell and the
        /// window size follows Count. RemoveTelepanel replaces the list with a new one instead of
        /// clearing it.
        /// </summary>
        private List<TelepanelEntity> _panels=null;
        private WindowApplicationSettings _settings = new WindowApplicationSettings();
        /// <summary>
        /// Fixed cell size in pixels: every panel cell is 392 wide and 320 high, and _titleHeight
        /// is added on top for the bar.
        /// </summary>
        int _v_height = 320;
        int _v_width = 392;
        /// <summary>
        /// Panels per column; the constructor replaces 3 with the number of 320-pixel rows that fit
        /// under the title on the primary screen.
        /// </summary>
        int _count = 3;
        int _titleHeight = 60;
        BraveTra.Engine.P2P.TcpSend _tcpSend = new BraveTra.Engine.P2P.TcpSend();
        log4net.ILog _log = log4net.LogManager.GetLogger(typeof(Telebar));
        public Telebar()
        {

            InitializeComponent();
            // Integer division: a 1080-pixel screen gives (1080-60)/320 = 3, a 768-pixel one gives
            // 2. A screen under 380 pixels gives 0, and the later % _count and / _count steps then
            // throw DivideByZeroException.
            _count = (Convert.ToInt32(System.Windows.SystemParameters.PrimaryScreenHeight) - _titleHeight) / _v_height;
            this.Loaded += new RoutedEventHandler(Telebar_Loaded);
            this.Closing += new CancelEventHandler(Telebar_Closing);
            _panels = new List<TelepanelEntity>();
            // With no panels yet this sizes the window to 392 by 380, one cell plus the title.
            ChangeHeight(_v_height);
            tb_tele_Control.Width = this.Width - 50;
            bot_lbl.Width = this.Width;
            string pstr = AppDomain.CurrentDomain.BaseDirectory + "/htmlSrc/images/";
            img_bg.ImageSource = new BitmapImage(new Uri(pstr + "/banner_bg.jpg", UriKind.Absolute));
            lbl_img_MinWindown.ImageSource = new BitmapImage(new Uri(pstr + "/min.jpg", UriKind.Absolute));
            lbl_img_MaxWindown.ImageSource = new BitmapImage(new Uri(pstr + "/reduction.jpg", UriKind.Absolute));
            BindBridge();
        }
        /// <summary>
        /// Maps bridge command names to TelepanelFun codes: 1001 preview on, 1002 preview off, 1011
        /// microphone connect, 1012 microphone disconnect, 1021 connect and preview. The command
        /// argument's text is the IP matched against entity.ip; a null argument makes o.ToString()
        /// throw.
        /// </summary>
        private void BindBridge()
        {
            BraveTra.Engine.BridgeConnect.AddGotoPage("StartTelepanelVedio", (o, e) =>
            {
                TelepanelFun(o.ToString(), "1001");
            });
            BraveTra.Engine.BridgeConnect.AddGotoPage("StopTelepanelVedio", (o, e) =>
            {
                TelepanelFun(o.ToString(), "1002");
            });
            BraveTra.Engine.BridgeConnect.AddGotoPage("StartTelepanelVoice", (o, e) =>
            {
                TelepanelFun(o.ToString(), "1011");
             });
            BraveTra.Engine.BridgeConnect.AddGotoPage("StopTelepanelVoice", (o, e) =>
            {
                TelepanelFun(o.ToString(), "1012");
            });
            BraveTra.Engine.BridgeConnect.AddGotoPage("OpenTelepanelVedio", (o, e) =>
            {
                TelepanelFun(o.ToString(), "1021");
            });
            BraveTra.Engine.BridgeConnect.AddGotoPage("StartApplyTelepanelVoice", (o, e) =>
            {
                // A missing or non-string cache entry becomes an empty string; vip is only carried
                // into TelepanelFun, which passes it on to its retry.
                var vip = BraveTra.Engine.Cache.GetCache("OwenrKey") as string;
                vip = string.IsNullOrEmpty(vip) ? "" : vip;

                TelepanelFun(o.ToString(), "1011", vip);
            });

            BraveTra.Engine.BridgeConnect.AddGotoPage("StopApplyTelepanelVoice", (o, e) =>
            {
                var vip = BraveTra.Engine.Cache.GetCache("OwenrKey") as string;
                vip = string.IsNullOrEmpty(vip) ? "" : vip;
                TelepanelFun(o.ToString(), "1012", vip);
            });

            BraveTra.Engine.BridgeConnect.AddGotoPage("StartMeetingVoice", (o, e) =>
            {
                // The meeting commands act on every panel except the session user's own, not on
                // one IP.
                StartMeetingVoiceCom();
            });
            BraveTra.Engine.BridgeConnect.AddGotoPage("StopMeetingVoice", (o, e) =>
            {
                StopMeetingVoiceCom();
            });
        }

        void Telebar_Closing(object sender, CancelEventArgs e)
        {
            // Stores the position while the window still exists, so the Loaded handler of a later
            // Telebar can put it back.
            SvaeLocation();
        }
       
        private void SvaeLocation()
        {
            _settings.WinText = hidTxt.Text;
            _settings.WinLocation = new System.Windows.Point(this.Left, this.Top);
            _settings.Save();
        }
        void Telebar_Loaded(object sender, RoutedEventArgs e)
        {
            // Position is restored first and then clamped, so a location saved on a larger screen
            // still lands on this one.
            ReloadLocation();
            AutoMoveWindown();
        }
        private void ReloadLocation()
        {
            // Reload drops unsaved in-memory values and reads the stored ones; with nothing stored
            // the location is the "0, 0" default.
            _settings.Reload();
            hidTxt.Text = _settings.WinText;
            this.Left = _settings.WinLocation.X;
            this.Top = _settings.WinLocation.Y;
        }
        /// <summary>
        /// 添加视频面板
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="port"></param>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <param name="docname"></param>
        public void AddTelepanel(string addr, short port, string name, string pwd, string docname, string cuid, string ip,string userid,string vedioip,bool isApply)
        {
            // The true argument marks a panel that registers a device. In both branches a failed
            // registration still adds the panel, but its vp visibility is left as it was and no
            // preview starts.
            Telepanel tp = new Telepanel(docname,cuid,true,userid);
            TelepanelEntity entity = new TelepanelEntity();
            entity.userId = userid;
            entity.isOpenVoice = false;
            entity.isApply = isApply;
            //自己不通讯
            if (BraveTra.Engine.SessionUser.FID.Equals(userid))
            {
                if (tp.RegisterDevice(addr, port, name, pwd))
                {
                    tp.vp.Visibility = Visibility.Visible;
                    tp._rpc.Preview(true);
                }
            }
            else
            {
                if (tp.RegisterDevice(addr, port, name, pwd))
                {
                    tp.vp.Visibility = Visibility.Visible;
                    tp._rpc.Preview(true);
                }
                // Only for another user's panel: sends message 1035 to that user's ip with cuid,
                // the session user's name and IP joined by commas.
                _tcpSend.TcpSendData("1035", cuid + "," + BraveTra.Engine.SessionUser.Name + "," + BraveTra.Engine.SessionUser.UserIP, ip);
            }
            // The entity must be in _panels before SetContentDefinition, which treats the new
            // Count as this panel's one-based position; ChangeHeight then sizes the window for the
            // new total.
            entity.telePanel = tp;
            entity.ip = ip;
            entity.vedioIp = addr;
            _panels.Add(entity);
            contentGrid.Children.Add(tp);
            SetContentDefinition(tp);
            ChangeHeight(_v_height);
            tb_tele_Control.Width = this.Width - 50;
            bot_lbl.Width = this.Width;
        }
        /// <summary>
        /// Starts voice with the arguments 1 and false only when the entry was added with isApply
        /// set; otherwise it does nothing.
        /// </summary>
        private static void StartVoiceApply(Telepanel tp,TelepanelEntity tpmodel)
        {
            if (tpmodel.isApply)
            {
                tp._rpc.StartVoiceCom(1, false);
            }
        }
        public void StopVoiceCom()
        {
            // Unlike StopMeetingVoiceCom this includes the user's own entry and also stops every
            // preview. One try wraps the whole loop, so an exception on one entry leaves the later
            // entries untouched.
            try
            {
                foreach (var tp in _panels)
                {
                    if (tp.microphone.Connected)
                    {
                        _log.Debug("开始---断开(" + tp.userId + ")连接，关闭视频语音窗口");
                        tp.microphone.Disconnect();
                        _log.Debug("结束---断开(" + tp.userId + ")连接，关闭视频语音窗口");
                    }
                    tp.telePanel._rpc.StopPreview();
                    tp.telePanel.vp.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                _log.Error("调用关闭视频语音窗口（StopVoiceCom）失败" + ex.Message + "\r\n" + ex.StackTrace);
            }
            
        }
        public void StartMeetingVoiceCom()
        {
            try
            {
                foreach (var tp in _panels)
                {
                    // The session user's own panel is skipped so no voice link is opened to
                    // oneself.
                    if (tp.userId.Equals(BraveTra.Engine.SessionUser.FID))
                    {
                        continue;
                    }
                    // Entries already connected are left alone, so repeated calls don't begin a
                    // second link.
                    if (!tp.microphone.Connected)
                    {
                        _log.Debug("开始---建立语音(" + tp.userId + ")连接（StartMeetingVoiceCom）");
                        tp.microphone.BeginConnect(tp.userId);
                        _log.Debug("结束---建立语音(" + tp.userId + ")连接（StartMeetingVoiceCom）");
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("调用StartMeetingVoiceCom失败" + ex.Message + "\r\n" + ex.StackTrace);
            }
    
        }
        public void StopMeetingVoiceCom()
        {
            try
            {
                //关闭字自己以外的所有声音
                foreach (var tp in _panels)
                {
                    if (tp.userId.Equals(BraveTra.Engine.SessionUser.FID))
                    {
                        continue;
                    }
                    if (tp.microphone.Connected)
                    {
                        _log.Debug("开始---断开(" + tp.userId + ")连接（StopMeetingVoiceCom）");
                        tp.microphone.Disconnect();
                        _log.Debug("结束---断开(" + tp.userId + ")连接（StopMeetingVoiceCom）");
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("调用StopMeetingVoiceCom失败" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        public void RemoveTelepanel()
        {
            // Only the controls leave contentGrid; the grid's row and column definitions stay, and
            // no preview or microphone call is made.
            foreach (var tp in _panels)
            {
                this.contentGrid.Children.Remove(tp.telePanel);
            }
            _panels = new List<TelepanelEntity>();
        

        }
        /// <summary>
        /// Applies the command code to every entry whose ip equals the argument, so several panels
        /// sharing an IP all react; panels from the second AddTelepanel overload match only
        /// 127.0.0.1. Unknown codes do nothing.
        /// </summary>
        public void TelepanelFun(string ip, string type, string vip="")
        {
            foreach (var tp in _panels)
            {
                try
                {
                    if (tp.ip.Equals(ip))
                    {

                        switch (type)
                        {
                            case "1001":
                                tp.telePanel._rpc.Preview(true);
                                tp.telePanel.vp.Visibility = Visibility.Visible;
                                break;
                            case "1002":
                                tp.telePanel._rpc.StopPreview();
                                tp.telePanel.vp.Visibility = Visibility.Hidden;
                                break;
                            case "1021":
                                // A microphone linked to a different owner is disconnected, and
                                // BeginConnect is deferred through BraveTraTimer.SetTimeOut with
                                // 700 and 1 instead of being called at once; if it is already
                                // linked to this user nothing changes. The preview is turned on in
                                // every case.
                                if (tp.microphone.Connected)
                                {
                                    if (!tp.microphone.OwnerID.Equals(tp.userId))
                                    {

                                        _log.Debug("开始---建立声音连接,先断开(" + tp.userId + ")连接，OPENVEIDO");
                                        tp.microphone.Disconnect();
                                        BraveTra.Engine.BraveTraTimer.SetTimeOut(() =>
                                        {
                                            tp.microphone.BeginConnect(tp.userId);
                                        }, 700, 1);

                                        _log.Debug("结束---建立声音连接,先断开(" + tp.userId + ")连接，OPENVEIDO");
                                    }
                                }
                                else
                                {
                                    _log.Debug("开始---建立声音(" + tp.userId + ")连接，OPENVEIDO");
                                    tp.microphone.BeginConnect(tp.userId);
                                    _log.Debug("结束---建立声音(" + tp.userId + ")连接，OPENVEIDO");
                                }
                                tp.telePanel._rpc.Preview(true);
                                tp.telePanel.vp.Visibility = Visibility.Visible;
                                break;
                            case "1011":
                                // Same microphone handling as code 1021, but the preview is left
                                // as it is.
                                if (tp.microphone.Connected)
                                {
                                    if (!tp.microphone.OwnerID.Equals(tp.userId))
                                    {

                                        _log.Debug("开始---建立声音(" + tp.userId + ")连接,先断开连接，STARTVOICE");
                                        tp.microphone.Disconnect();
                                        BraveTra.Engine.BraveTraTimer.SetTimeOut(() =>
                                        {
                                            tp.microphone.BeginConnect(tp.userId);
                                        }, 700, 1);

                                        _log.Debug("结束---建立声音(" + tp.userId + ")连接,先断开连接，STARTVOICE");
                                    }
                                }
                                else
                                {
                                    _log.Debug("开始---建立声音(" + tp.userId + ")连接，STARTVOICE");
                                    tp.microphone.BeginConnect(tp.userId);
                                    _log.Debug("结束---建立声音(" + tp.userId + ")连接，STARTVOICE");
                                }
                                break;
                            case "1012":
                                // Only an open link is disconnected; for a closed microphone this
                                // code does nothing.
                                if (tp.microphone.Connected)
                                {
                                    _log.Debug("开始---断开(" + tp.userId + ")连接，STOPVOICE");
                                    tp.microphone.Disconnect();
                                    _log.Debug("结束---断开(" + tp.userId + ")连接，STOPVOICE");
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The failing entry's microphone is disconnected with any error swallowed,
                    // then the whole call is scheduled again with the same arguments, so it again
                    // walks every matching entry; each further failure schedules another attempt.
                    _log.Error("调用声音视频（TelepanelFun）失败" + ex.Message + "\r\n" + ex.StackTrace);
                    try
                    {
                        tp.microphone.Disconnect();
                    }
                    catch
                    { }
                    BraveTra.Engine.BraveTraTimer.SetTimeOut(() =>
                    {
                        TelepanelFun(ip, type, vip);
                    }, 700, 1);
                }
            }
        }
        public void AddTelepanel(string docname, string cuid, string ip, string vedioip, bool isApply ,string userid)
        {
            Telepanel tp = new Telepanel(docname,cuid,false,userid);
            TelepanelEntity entity = new TelepanelEntity();
            entity.userId = userid;
            entity.isApply = isApply;
            entity.telePanel = tp;
            entity.ip = "127.0.0.1";
            entity.vedioIp = "127.0.0.1";
            _panels.Add(entity);
            contentGrid.Children.Add(tp);
            SetContentDefinition(tp);
            ChangeHeight(_v_height);
            tb_tele_Control.Width = this.Width - 50;
            bot_lbl.Width = this.Width;
        }
        /// <summary>
        /// Runs after the new entity is in _panels. With _count 3, each of the first 3 panels adds
        /// one 392-wide column and three 320-high rows; every later panel adds three rows plus
        /// ((Count-1)/3)+1 columns, so the definitions keep growing with each add.
        /// </summary>
        private void SetContentDefinition(Telepanel tp)
        {
            //当前列小于3时添加一列Row
            if (_panels.Count < (_count + 1))
            {
                ColumnDefinition cd = new ColumnDefinition();

                cd.Width = new GridLength(_v_width);
                this.contentGrid.ColumnDefinitions.Add(cd);
                for (int i = 1; i <= _count; i++)
                {
                    RowDefinition rd = new RowDefinition();
                    rd.Height = new GridLength(_v_height);
                    this.contentGrid.RowDefinitions.Add(rd);
                }
            }//当前列大于等于3的时候是不是该添加一行
            else
            {
                for (int i = 1; i <= _count; i++)
                {
                    RowDefinition rd = new RowDefinition();
                    rd.Height = new GridLength(_v_height);
                    this.contentGrid.RowDefinitions.Add(rd);
                }
                for (int i = 1; i <= (((_panels.Count - 1) / _count) + 1); i++)
                {
                    ColumnDefinition cd = new ColumnDefinition();

                    cd.Width = new GridLength(_v_width);
                    this.contentGrid.ColumnDefinitions.Add(cd);
                }
                
            }
            // Either branch gives the same cell: row Count-1 in column 0 while Count is at most
            // _count, otherwise row (Count-1)%_count in column (Count-1)/_count. With _count 3 the
            // 5th panel goes to row 1, column 1.
            if (((_panels.Count - 1) % _count) == 0 && _panels.Count>_count)
            {
                Grid.SetRow(tp, _panels.Count < (_count + 1) ? _panels.Count - 1 : ((_panels.Count - 1) % _count));
                Grid.SetColumn(tp, _panels.Count < (_count + 1) ? 0 : (_panels.Count - 1) / _count);
            }
            else
            {
                //如果不足_count行则不走列的判断
                Grid.SetRow(tp, _panels.Count < (_count + 1) ? _panels.Count - 1 : ((_panels.Count - 1) % _count));
                Grid.SetColumn(tp, _panels.Count < (_count + 1) ? 0 : (_panels.Count - 1) / _count);
            }
           
       
        }
        /// <summary>
        /// index must lie within _panels, or the list indexer throws before anything is removed.
        /// The window size is not recomputed here.
        /// </summary>
        public void RemoveTelepanelByIndex(int index)
        {
            
                 // The control leaves contentGrid with its preview stopped, and the remaining
                 // panels are moved to the cells their new indexes fix.
                 var removed = _panels[index];
                 removed.telePanel._rpc.StopPreview();
                 this.contentGrid.Children.Remove(removed.telePanel);
                 _panels.RemoveAt(index);
                 // With _count 3, an entry now at index 4 lands in row 1, column 1, and one at
                 // index 2 in row 2, column 0.
                 for (int i = 0; i < _panels.Count; i++)
                 {
                     Grid.SetRow(_panels[i].telePanel, i % _count);
                     Grid.SetColumn(_panels[i].telePanel, i / _count);
                 }
           
        }
        /// <summary>
        /// Width starts at one column. With _count 3: exactly 3 panels give height 3*320+60 = 1020;
        /// 5 panels keep that height and get width 2*392 = 784; more than (3+1)*3 = 12 panels fix
        /// the width at 5*392 = 1960 and show the vertical scrollbar. cellHeight is used only with
        /// fewer panels than _count.
        /// </summary>
        private void ChangeHeight(double cellHeight)
        {
            
            this.Width = _v_width;
            if (_panels.Count == _count)
            {
                this.Height = (_v_height * _count) + _titleHeight;
                this.mainScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            }
            else
            {
                if (_panels.Count > _count)
                {
                    this.Height = (_v_height * _count) + _titleHeight;

                    if (_panels.Count > (_count+1) * _count)
                    {
                        this.Width = _v_width * 5;
                        this.mainScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                    }
                    else
                    {
                        this.mainScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                        this.Width = _v_width * ((_panels.Count - 1) / _count + 1);
                    }
                }
                else
                {
                    // With _count under 2 this branch is not reached for 2 panels; with 3 or more
                    // rows, the height follows the number of panels.
                    if (_panels.Count >= 2)
                        this.Height = cellHeight * _panels.Count + _titleHeight;
                    // Zero or one panel both give one cell plus the title, 380 with 320-pixel
                    // cells.
                    if (_panels.Count < 2)
                        this.Height = cellHeight + _titleHeight;
                    this.mainScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                }
               
            }
        }

        #region  鼠标拖动

        private void tb_tele_Control_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove returns only once the mouse button is released, so the clamp and the save
            // below see the final position.
            this.DragMove();
            _settings.WinText = hidTxt.Text;
            AutoMoveWindown();
            _settings.WinLocation = new System.Windows.Point(this.Left, this.Top);
            _settings.Save();
        }
        /// <summary>
        /// Keeps the window on the primary screen. The right and bottom checks run after the left
        /// and top ones, so a window wider than the screen ends at a negative Left: 1960 wide on a
        /// 1920 screen gives Left -40.
        /// </summary>
        public void AutoMoveWindown()
        {
            if (this.Left < 0)
                this.Left = 0;
            if (this.Left > SystemParameters.PrimaryScreenWidth - this.Width)
                this.Left = SystemParameters.PrimaryScreenWidth - this.Width;
            if (this.Top < 0)
                this.Top = 0;
            if (this.Top > SystemParameters.PrimaryScreenHeight - this.Height)
                this.Top = SystemParameters.PrimaryScreenHeight - this.Height;
        }

        #endregion

        private void Label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The expanded position is saved first so ReSetWidown can reload it; the current size
            // goes to oldWidth and oldHeight before the window shrinks to a 392 by 50 bar at (10,
            // 0).
            SvaeLocation();
            this.Left = 10;
            this.Top = 0;
            oldWidth = this.Width;
            oldHeight = this.Height;
            this.Height = 50;
            this.Width = 392;
            this.mainScrollViewer.Visibility = System.Windows.Visibility.Hidden;
            this.bot_lbl.Visibility = System.Windows.Visibility.Hidden;
            this.MinWidown.Visibility = Visibility.Hidden;
            this.ReSetWidown.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Size to restore on expand; only the collapse handler sets it, so before any collapse it
        /// is 392 by 50.
        /// </summary>
        private double oldWidth = 392;
        private double oldHeight = 50;
        private void ReSetWidown_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Reloads the position saved at collapse, then restores the stored size; the clamp
            // runs last because the restored size may no longer fit at that position.
            ReloadLocation();
            this.Height = oldHeight;
            this.Width = oldWidth;
            this.mainScrollViewer.Visibility = System.Windows.Visibility.Visible;
            this.bot_lbl.Visibility = System.Windows.Visibility.Visible;
            this.MinWidown.Visibility= Visibility.Visible;
            this.ReSetWidown.Visibility= Visibility.Hidden;
            AutoMoveWindown();
        }

        /// <summary>
        /// Shows the content and swaps the buttons back like ReSetWidown, but keeps the current
        /// size and position apart from clamping them to the screen.
        /// </summary>
        public void ResetWindown()
        {
            this.mainScrollViewer.Visibility = System.Windows.Visibility.Visible;
            this.bot_lbl.Visibility = System.Windows.Visibility.Visible;
            this.MinWidown.Visibility = Visibility.Visible;
            this.ReSetWidown.Visibility = Visibility.Hidden;
            AutoMoveWindown();
        }
    }
}
