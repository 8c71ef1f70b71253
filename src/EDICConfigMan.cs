/*
 * Main configuration window. It hosts a device-list control and a configuration-detail control in
 * the same panel and shows one of them at a time. A sidebar of device pictures highlights the
 * selected device type. Load creates the DataController, hands it both controls, subscribes it to
 * the list's action requests and then shows the list. Handlers that use dataController_ depend on
 * Load having run first. Title, data and connection events from the two controls update the window
 * title, the sidebar and which buttons are enabled. The action buttons are repositioned every time
 * the status strip paints or resizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calrito.EDIC.ConfigCtls;
using Calrito.EDIC.ConfigData;

namespace Calrito.EDIC.ConfigMan
{
  public partial class EDICConfigMan : Form
  {
    //change the bool to change visibility
    readonly protected bool ValidationResultBarEnabled = false;
    readonly protected bool GrayscalingDevicesEnabled = true;
    /// <summary>
    /// When true, the Panel2 paint handler hides every device picture and draws the AppInformation
    /// text vertically in the sidebar instead.
    /// </summary>
    readonly protected bool ExtraApplicationInformationEnabled = false;
    /// <summary>
    /// When true, the selection is shown by resizing pictures through GetScaledRect instead of with
    /// the IndicatorPic bar.
    /// </summary>
    readonly protected bool SelectedImageWithSizedPresentationEnabled = false;
    /// <summary>
    /// Holds only the pictures whose device type is presented, in the order they are displayed from
    /// top to bottom. The paint handler casts each entry's Tag to ImageInformation without checking
    /// for null.
    /// </summary>
    protected List<PictureBox> deviceImages_ = new List<PictureBox>() { };

    /// <summary>
    /// Stays null until ConfigManForm_Load runs, so RefreshData, PresentInformation and the button
    /// handlers must not run before Load.
    /// </summary>
    protected DataController dataController_;

    /// <summary>
    /// Holds whichever of the two controls is visible. PrepareButtons and the F5 handler read it,
    /// so it must be set before either of them runs.
    /// </summary>
    protected BaseCtl currentControl_;

    protected bool initialized_;

    public EDICConfigMan()
    {
      // The finally block restores the default cursor even if InitializeComponent or the setup
      // below throws.
      Cursor = Cursors.AppStarting;
      try
      {
        InitializeComponent();

        //add controls here
        //startup mode for edic list is bus scan mode
        EdicListCtl = new EDICListCtl();
        // Both controls are created here rather than in InitializeComponent. Each fills Panel2 of
        // HorizontalLayoutSc, so they sit on top of each other.
        ConfigCtl = new ConfigBaseCtl();

        //
        // EDICListCtl
        // 
        EdicListCtl.BackColor = Color.Transparent;
        EdicListCtl.Dock = DockStyle.Fill;
        EdicListCtl.Location = new Point(0, 0);
        EdicListCtl.Name = "EdicListCtl";
        EdicListCtl.Size = new Size(564, 425);
        EdicListCtl.TabIndex = 1;
        // Both controls send title and data changes to the same handlers. Only ConfigCtl reports
        // connection changes, which drive ResetBtn.
        EdicListCtl.DeviceTitleChanged += BaseCtl_DeviceTitleChanged;
        EdicListCtl.DataChanged += BaseCtl_DataChanged;
        // 
        // ConfigCtl
        // 
        ConfigCtl.BackColor = Color.FromArgb(156, 182, 194);
        ConfigCtl.Dock = DockStyle.Fill;
        ConfigCtl.Location = new Point(0, 0);
        ConfigCtl.Name = "ConfigCtl";
        ConfigCtl.Size = new Size(564, 425);
        ConfigCtl.TabIndex = 0;
        ConfigCtl.DeviceTitleChanged += BaseCtl_DeviceTitleChanged;
        ConfigCtl.DataChanged += BaseCtl_DataChanged;
        ConfigCtl.DeviceConnectionChanged += BaseCtl_DeviceConnectionChanged;

        // Because the two docked controls overlap, only their Visible flags, set in
        // SwitchDisplayedControl, decide which one the user sees.
        HorizontalLayoutSc.Panel2.Controls.Add(EdicListCtl);
        HorizontalLayoutSc.Panel2.Controls.Add(ConfigCtl);
        // Must run after InitializeComponent because it reads the positions of Device1pic and
        // Device2pic as the designer set them.
        PrepareSupportedDevicesPresentation();

        //Set the used default font of the Close, Finish, Apply, ResetBtn
        ResetBtn.Font = ConfigCtl.GlobalBtnFont;
        ApplyBtn.Font = ConfigCtl.GlobalBtnFont;
        FinishBtn.Font = ConfigCtl.GlobalBtnFont;
        CancelCloseBtn.Font = ConfigCtl.GlobalBtnFont;
      }
      finally
      {
        Cursor = Cursors.Default;
      }
    }

    private void PrepareSupportedDevicesPresentation()
    {
      // DeviceTypesToPresent is read from the type, so this works before any DataController
      // instance exists.
      List<ConfigIF.edicconf7.EdicType> typesToPresent = DataController.DeviceTypesToPresent;

      // Each picture is tagged with its device type and its full-colour image.
      // PresentSelectedDeviceType reads StandardImage and GrayedImage from this tag.
      Device1pic.Tag =
        new ImageInformation(ConfigIF.edicconf7.EdicType.EdicWlan, Properties.Resources.EDICwlan_Freigestellt_mit_Rand_100px_hoch);
      Device2pic.Tag =
        new ImageInformation(ConfigIF.edicconf7.EdicType.VasGateway, Properties.Resources.VAS505X_Freigestellt_mit_Rand_100px_hoch);
      Device3pic.Tag =
        new ImageInformation(ConfigIF.edicconf7.EdicType.EdicUsb, Properties.Resources.EDICusb_Freigestellt_mit_Rand_100px_hoch);
      Device4pic.Tag =
        new ImageInformation(ConfigIF.edicconf7.EdicType.EdicBluetooth, Properties.Resources.EDICblue_Freigestellt_mit_Rand_100px_hoch);
      Device5pic.Tag =
        new ImageInformation(ConfigIF.edicconf7.EdicType.EdicPci, Properties.Resources.EDICpci_Freigestellt_mit_Rand_100px_hoch);
      Device6pic.Tag =
        new ImageInformation(ConfigIF.edicconf7.EdicType.Edic2, Properties.Resources.EDICcard2_Freigestellt_mit_Rand_100px_hoch);
      // Sets the slot spacing from the designer positions: 82 - 20 = 62 px.
      int deviceDistance = Device2pic.Top - Device1pic.Top;
      int firstDeviceLocation = Device1pic.Top;

      // This list order becomes the display order after compaction. For example, Device4pic has a
      // designer Top of 206 but is the fourth slot here.
      deviceImages_ = new List<PictureBox>() { Device1pic, Device2pic, Device3pic, Device4pic, Device5pic, Device6pic };
      List<PictureBox> unusedPics = new List<PictureBox>();

      foreach (PictureBox pb in deviceImages_)
      {
        ImageInformation info = pb.Tag as ImageInformation;

        // Pictures whose types are not presented are collected here and removed after the loop,
        // because removing from deviceImages_ inside the foreach would throw.
        if (!typesToPresent.Contains(info.EdicType))
        {
          unusedPics.Add(pb);
        }
        else
        {
          // Records the designer bounds, which sized mode restores when no device is selected.
          info.BaseRectangle = new Rectangle(pb.Location, pb.Size);
        }
      }

      foreach (PictureBox unusedPic in unusedPics)
      {
        unusedPic.Visible = false;
        unusedPic.Left = unusedPic.Left + 500;
        deviceImages_.Remove(unusedPic);
      }

      //this code assumes that the visible PictureBoxes are stacked on top of each other
      if (deviceImages_.Count < 6)
      {
        for (int i = 0; i < deviceImages_.Count; i++)
        {
          PictureBox activePb = deviceImages_[i];

          if (i == 0)
          {
            activePb.Top = firstDeviceLocation;
          }
          else
          {
            activePb.Top = firstDeviceLocation + (i * deviceDistance);
          }
        }
      }

      // IndicatorPic is a coloured bar placed behind the selected picture. It stays hidden until a
      // device type is selected.
      IndicatorPic.BackColor = CalritoColors.MediumLight;
      IndicatorPic.Left = 0;
      IndicatorPic.Visible = false;
    }

    /// <summary>
    /// Reloads the controller's data, rebuilds the list from the new configuration, then refreshes
    /// the title, the sidebar and the heading label.
    /// </summary>
    public void RefreshData()
    {
      try
      {
        Cursor = Cursors.WaitCursor;
        dataController_.RefreshData();
        EdicListCtl.Initialize(dataController_.ConfigurationData);
        PresentInformation();
      }
      finally
      {
        Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Shows the configuration control and sets the buttons without calling Initialize, unlike the
    /// overload that takes a device.
    /// </summary>
    public void ActivateConfigDialog(bool InstallationMode)
    {
      EdicListCtl.Visible = false;
      ConfigCtl.Visible = true;
      currentControl_ = ConfigCtl;
      PrepareButtons();
    }

    /// <summary>
    /// The device is loaded into ConfigCtl before the switch, so the control is never shown with
    /// another device's values.
    /// </summary>
    public void ActivateConfigDialog(ConfigData.EDIC Edic)
    {
      ConfigCtl.Initialize(Edic);
      SwitchDisplayedControl(ConfigCtl);
    }

    /// <summary>
    /// Refreshing before the switch means the list shows current data whenever it is reached again,
    /// including after Cancel and Finish.
    /// </summary>
    public void ActivateEDICList()
    {
      RefreshData();
      SwitchDisplayedControl(EdicListCtl);
    }

    /// <summary>
    /// NoEdic clears the selection: every picture gets its colour image and the panel background,
    /// and Active is false. Any other type highlights only the matching picture and grays out the
    /// rest. For example, EdicUsb places the bar behind Device3pic at its Top and Height.
    /// </summary>
    protected void PresentSelectedDeviceType(ConfigIF.edicconf7.EdicType EdicType)
    {
      bool noDeviceFound = (ConfigIF.edicconf7.EdicType.NoEdic.Equals(EdicType));

      // Invalidating makes the Panel2 paint handler run again and re-centre the pictures.
      VerticalLayoutSc.Panel2.Invalidate();
      IndicatorPic.Visible = false;
      foreach (PictureBox pb in deviceImages_)
      {
        ImageInformation info = pb.Tag as ImageInformation;

        if (null != info)
        {
          if (noDeviceFound || (info.EdicType.Equals(EdicType)))
          {
              pb.Image = info.StandardImage;

            if (SelectedImageWithSizedPresentationEnabled)
            {
              Rectangle targetRect;

              if (noDeviceFound)
              {
                targetRect = info.BaseRectangle;
              }
              else
              {
                targetRect = info.GetScaledRect(ImageInformation.SelectRatio);
              }

              pb.Size = targetRect.Size;
              pb.Location = targetRect.Location;
            }
            else
            {
              if (noDeviceFound)
              {
                pb.BackColor = VerticalLayoutSc.Panel2.BackColor;
              }
              else
              {
                // The bar spans the full panel width. The picture then takes the bar's colour and
                // is brought to the front so that it draws over the bar.
                IndicatorPic.Width = VerticalLayoutSc.Panel2.Width;
                IndicatorPic.Top = pb.Top;
                IndicatorPic.Height = pb.Height;
                IndicatorPic.Visible = true;
                pb.BackColor = IndicatorPic.BackColor;
                pb.BringToFront();
              }
            }

            if (Program.DebugMode())
            {
              if (noDeviceFound)
              {
                DialogInformationLbl.Image = null;
              }
              else
              {
                // The thumbnail keeps the image's aspect ratio. A 200x112 image gives 112 * 40 /
                // 200 = 22 px of height. Multiplying before dividing keeps the integer result from
                // dropping to zero.
                int thumbnailWidth = 40;
                Image.GetThumbnailImageAbort callback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                int thumbnailHeight = (info.StandardImage.Height * thumbnailWidth) / info.StandardImage.Width;

                DialogInformationLbl.Image = info.StandardImage.GetThumbnailImage(thumbnailWidth, thumbnailHeight, callback, IntPtr.Zero);
              }
            }

            // DeviceImage_Click reads this flag to decide whether a click clears the selection or
            // selects the type.
            info.Active = !noDeviceFound;
          }
          else
          {
             pb.Image = info.GrayedImage;

            if (SelectedImageWithSizedPresentationEnabled)
            {
              Rectangle targetRect = info.GetScaledRect(ImageInformation.BackgroundRatio);

              pb.Size = targetRect.Size;
              pb.Location = targetRect.Location;
            }

            pb.BackColor = VerticalLayoutSc.Panel2.BackColor;
            info.Active = false;
          }
        }
      }
    }

    /// <summary>
    /// Returning false means GetThumbnailImage never aborts. The method requires a delegate even
    /// though it is not otherwise used here.
    /// </summary>
    private bool ThumbnailCallback()
    {
      return false;
    }

    protected void HandleCommandLine()
    {
      if ((null != Environment.CommandLine) && (0 < Environment.CommandLine.Length))
      {
        char[] sep = { ' ' };
      }
    }

    /// <summary>
    /// Compares exact types, so a subclass of ConfigBaseCtl gets the list layout. In the
    /// configuration view, Reset and Apply start disabled until connection or data events enable
    /// them. The Tag set here is what CancelCloseBtn_Click tests.
    /// </summary>
    protected void PrepareButtons()
    {
      if ((typeof(ConfigBaseCtl) == currentControl_.GetType()))
      {
        ResetBtn.Visible = true;
        ResetBtn.Enabled = false;
        ApplyBtn.Visible = true;
        ApplyBtn.Enabled = false;
        FinishBtn.Visible = true;
        FinishBtn.Enabled = true;
        CancelCloseBtn.Visible = true;
        CancelCloseBtn.Enabled = true;
        CancelCloseBtn.Text = "Cancel";
        CancelCloseBtn.Tag = "Cancel";
      }
      else
      {
        ResetBtn.Visible = false;
        ApplyBtn.Visible = false;
        FinishBtn.Visible = false;
        CancelCloseBtn.Visible = true;
        CancelCloseBtn.Enabled = true;
        CancelCloseBtn.Text = "Close";
        CancelCloseBtn.Tag = "Close";
      }
    }

    /// <summary>
    /// Does nothing while ValidationResultBarEnabled is false. Otherwise the label is shown only
    /// for invalid data, coloured red.
    /// </summary>
    protected void PresentErrorOfChangedDeviceData(bool Valid)
    {
      if (!ValidationResultBarEnabled)
        return;

      toolStripStatusLabel2.Visible = !Valid;

      if (Valid)
      {
        toolStripStatusLabel2.BackColor = Color.LimeGreen;
      }
      else
      {
        toolStripStatusLabel2.BackColor = Color.Red;
      }
    }

    /// <summary>
    /// Sets the title as "WindowTitle - DriverInformation". Refresh repaints Panel2 synchronously
    /// before the selected type is highlighted.
    /// </summary>
    protected void PresentInformation()
    {
      Text = dataController_.WindowTitle + " - " + dataController_.DriverInformation;
      VerticalLayoutSc.Panel2.Refresh();
      if (null != dataController_.SelectedEdic)
      {
        PresentSelectedDeviceType(dataController_.SelectedEdic.Type);
      }
      else
      {
        PresentSelectedDeviceType(ConfigIF.edicconf7.EdicType.NoEdic);
      }
      DialogInformationLbl.Text = dataController_.DialogInformation;
      dataController_.OnDeviceTitleChange(EdicListCtl, new EventArgs());
    }

    /// <summary>
    /// Apply stays enabled when ApplyChanges reports failure, so the user can retry. Both refreshes
    /// make the form and the configuration control show the stored values.
    /// </summary>
    protected void ApplyBtn_Click(object sender, EventArgs e)
    {
      bool changesApplied = dataController_.ApplyChanges();

      RefreshData();
      ConfigCtl.RefreshData();
      ApplyBtn.Enabled = !changesApplied;
      FinishBtn.Enabled = true;
    }

    /// <summary>
    /// The Tag set by PrepareButtons picks the mode. Cancel stops the configuration control's async
    /// operations with a one-tick (100 ns) TimeSpan and returns to the list without applying. Close
    /// disposes the controller and closes the form.
    /// </summary>
    protected void CancelCloseBtn_Click(object sender, EventArgs e)
    {
      if ((null != CancelCloseBtn.Tag) &&
        ((CancelCloseBtn.Tag as string).Equals("Cancel")))
      {
        try
        {
          ConfigCtl.ExclusiveHardwareAccessActive = true;
          ConfigCtl.StopAsyncOperations(new TimeSpan(1));
        }
        finally
        {
          // The finally block clears the exclusive-access flag even if StopAsyncOperations throws.
          ConfigCtl.ExclusiveHardwareAccessActive = false;
        }
        ActivateEDICList();
      }
      else
      {
        dataController_.Dispose();
        Close();
      }
    }

    protected void BaseCtl_DeviceTitleChanged(object sender, EventArgs e)
    {
      dataController_.OnDeviceTitleChange(sender, e);
      PresentInformation();
    }

    protected void BaseCtl_DataChanged(object sender, DataChangedEventArgs e)
    {
      // Unchanged but valid data allows Finish but not Apply. Invalid data disables both buttons.
      ApplyBtn.Enabled = e.Changed && e.Valid;
      FinishBtn.Enabled = e.Valid;
      PresentErrorOfChangedDeviceData(e.Valid);
    }

    protected void BaseCtl_DeviceConnectionChanged(object sender, DeviceConnectionChangedEventArgs e)
    {
      ResetBtn.Enabled = e.Connected;
    }

    /// <summary>
    /// Runs on every close path, including Close() and the window's close button. The configuration
    /// control is shut down before the controller it uses is disposed.
    /// </summary>
    protected void ConfigManForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      ConfigCtl.ShutDown();
      dataController_.Dispose();
    }

    protected void ConfigManForm_Load(object sender, EventArgs e)
    {
      try
      {
        Cursor = Cursors.AppStarting;
        // Centres the logo horizontally in the sidebar.
        LogoPic.Left = (VerticalLayoutSc.Panel2.ClientSize.Width - LogoPic.Width) / 2;
        HandleCommandLine();
        // The controller's master, detail and manager references and the list subscription must
        // all be set before ActivateEDICList, which reaches the controller through RefreshData.
        dataController_ = new DataController();
        dataController_.MasterControl = EdicListCtl;
        dataController_.DetailControl = ConfigCtl;
        dataController_.Manager = this;
        EdicListCtl.ActionRequested += dataController_.OnActionRequested;
        ActivateEDICList();
        initialized_ = true;
      }
      finally
      {
        Cursor = Cursors.Default;
      }
    }

    protected void ConfigManForm_Resize(object sender, EventArgs e)
    {
      HorizontalLayoutSc.Panel2.Refresh();
    }

    protected void ConfigManForm_Shown(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Clicking the highlighted picture clears the selection, and clicking any other picture
    /// selects its type. The sender must be a control whose Tag is an ImageInformation.
    /// </summary>
    protected void DeviceImage_Click(object sender, EventArgs e)
    {
      //Image selection is a only a DEBUG mode feature
      if (Program.DebugMode())
      {
        if (((sender as Control).Tag as ImageInformation).Active)
        {
          PresentSelectedDeviceType(ConfigIF.edicconf7.EdicType.NoEdic);
        }
        else
        {
          PresentSelectedDeviceType(((sender as Control).Tag as ImageInformation).EdicType);
        }
      }
    }

    protected void FinishBtn_Click(object sender, EventArgs e)
    {
      // Applies changes through ConfigCtl rather than through the controller, as the Apply button
      // does. On success the list is shown again; on failure the dialog stays open.
      bool successfullyDone = ConfigCtl.ApplyChanges();

      if (successfullyDone)
      {
        ActivateEDICList();
      }
      else
      {
        ApplyBtn.Enabled = !successfullyDone;
        FinishBtn.Enabled = true;
      }
    }

    protected void SwitchDisplayedControl(BaseCtl ControlToDisplay)
    {
      // Only an exact EDICListCtl shows the list. Any other control shows ConfigCtl.
      bool edicListShallBeVisible = (ControlToDisplay.GetType().Equals(typeof(EDICListCtl)));

      EdicListCtl.Visible = edicListShallBeVisible;
      ConfigCtl.Visible = !edicListShallBeVisible;
      currentControl_ = ControlToDisplay;
      PrepareButtons();
    }

    protected void ResetBtn_Click(object sender, EventArgs e)
    {
      Cursor = Cursors.WaitCursor;
      // Resets the device that is selected in the list control. On success both the form and the
      // configuration control are refreshed.
      if (dataController_.ResetDevice(EdicListCtl.SelectedEdic))
      {
        RefreshData();
        ConfigCtl.RefreshData();
      }
      else
      {
        Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Centres every PictureBox in the sidebar, including IndicatorPic. With the designer's panel
    /// width of 698 - 564 - 10 = 124 and a 100-px picture, Left becomes 12.
    /// </summary>
    private void VerticalLayoutSc_Panel2_Paint(object sender, PaintEventArgs e)
    {
      foreach (Control control in VerticalLayoutSc.Panel2.Controls)
      {
        if (control.GetType().Equals(typeof(PictureBox)))
        {
          control.Left = ((sender as Panel).Width - control.Width) / 2;
        }
      }

      foreach (PictureBox pic in deviceImages_)
      {
        // Fills in BaseRectangle for any picture that still has an empty one, using its current
        // bounds.
        if ((pic.Tag as ImageInformation).BaseRectangle.Equals(new Rectangle()))
        {
          (pic.Tag as ImageInformation).BaseRectangle = new Rectangle(pic.Location, pic.Size);
        }

        if (ExtraApplicationInformationEnabled)
        {
          pic.Visible = false;
        }
      }

      if (ExtraApplicationInformationEnabled)
      {
        Graphics g = e.Graphics;
        float fontsize = 24.0f;
        FontFamily famArial = new FontFamily("Arial");
        Font fontArial = new Font("Arial", fontsize, FontStyle.Italic, GraphicsUnit.Point, 0, true);
        float fontSizeY = fontArial.GetHeight();

        StringFormat strFormat = new StringFormat();
        SolidBrush brush = new SolidBrush(Color.WhiteSmoke);
        strFormat.FormatFlags = StringFormatFlags.DirectionVertical;
        strFormat.Alignment = StringAlignment.Center;

        SplitterPanel spl = sender as SplitterPanel;
        float splInfoYPos = 10.0f;

        // Text is drawn rotated in columns one font height wide, running from y = 10 down to 20 px
        // above the logo. With two or more lines, the second line goes one font height left of
        // centre and the first starts at the centre. Lines beyond the second are not drawn.
        if (dataController_.AppInformation.Contains(Environment.NewLine))
        {
          string[] splitInfos = dataController_.AppInformation.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

          float xPos = 0;
          float boxWidth = fontSizeY;
          float boxHeight = LogoPic.Top - 20.0f;
          string infoTxt = "";

          if (1 < splitInfos.Length)
          {
            infoTxt = splitInfos[1];
            xPos = spl.ClientSize.Width / 2.0f - fontSizeY;
            RectangleF rectSplInfo1 = new RectangleF(xPos, splInfoYPos, boxWidth, boxHeight);
            g.DrawString(infoTxt, fontArial, brush, rectSplInfo1, strFormat);
          }

          infoTxt = splitInfos[0];
          xPos = spl.ClientSize.Width / 2.0f;
          RectangleF rectSplInfo2 = new RectangleF(xPos, splInfoYPos, boxWidth, boxHeight);
          g.DrawString(infoTxt, fontArial, brush, rectSplInfo2, strFormat);
        }
        else
        {
          float splInfoXPos = (spl.ClientSize.Width - fontSizeY) / 2.0f;
          float boxWidth = fontSizeY;
          float boxHeight = LogoPic.Top - 20.0f;
          RectangleF rectSplInfo = new RectangleF(splInfoXPos, splInfoYPos, boxWidth, boxHeight);
          g.DrawString(dataController_.AppInformation, fontArial, brush, rectSplInfo, strFormat);
        }
      }
    }

    private void PrintPicData(PictureBox pic, Point center, string info)
    {

    }

    private void statusStrip1_Resize(object sender, EventArgs e)
    {
      PositionActionButtons();
    }

    /// <summary>
    /// Lays the four buttons out in a row, right to left, vertically centred on the status strip.
    /// The gap comes from the current spacing, 588 - 486 - 96 = 6. With the designer sizes, the
    /// margin is (698 - 574 - 96) / 2 = 14, giving Lefts of 588, 486, 384 and 208.
    /// </summary>
    private void PositionActionButtons()
    {
      int standardGap = CancelCloseBtn.Left - FinishBtn.Left - FinishBtn.Width;
      int panelDistributionSum = (ClientRectangle.Width - VerticalLayoutSc.Panel2.Left - CancelCloseBtn.Width) / 2;
      int x = statusStrip1.Width;
      int y = statusStrip1.Top + ((statusStrip1.Height - ResetBtn.Height) / 2);

      CancelCloseBtn.Location = new Point(x - panelDistributionSum - CancelCloseBtn.Width, y);
      FinishBtn.Location = new Point(CancelCloseBtn.Left - standardGap - FinishBtn.Width, y);
      ApplyBtn.Location = new Point(FinishBtn.Left - standardGap - ApplyBtn.Width, y);
      ResetBtn.Location = new Point(ApplyBtn.Left - standardGap - ResetBtn.Width, y);
    }

    /// <summary>
    /// Calling this on every strip repaint keeps the buttons placed correctly after any layout
    /// change.
    /// </summary>
    private void statusStrip1_Paint(object sender, PaintEventArgs e)
    {
      PositionActionButtons();
    }

    private void EDICConfigMan_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode.Equals(Keys.F5))
      {
        // KeyPreview lets the form see F5 first. The reload runs only with no modifier keys and
        // only while the list is displayed.
        if (e.Modifiers.Equals(Keys.None) && (currentControl_.Equals(EdicListCtl)))
        {
          RefreshData();
        }
      }
    }
  }
}
