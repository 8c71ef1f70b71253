using System;
using System.Drawing;
using System.Windows.Forms;
using Calrito.EDIC.ConfigData;
using Calrito.EDIC.ConfigIF;

namespace Calrito.EDIC.ConfigCtls
{
  // The namespace Calrito.EDIC hides the class EDIC from the file's using directives.
  using EDIC = Calrito.EDIC.ConfigData.EDIC;

  public class ActionRequestEventArgs : EventArgs
  {
    public ConfigBaseCtl.ActionType Action;
    public EDIC Edic;
    public HostConnection HostConnection;
  }

  /// <summary>
  /// The list of the configured devices, each with its host connection as a child node, and the
  /// buttons that ask for an action on them.
  /// </summary>
  public class EDICListCtl : BaseCtl
  {
    public event EventHandler<ActionRequestEventArgs> ActionRequested;

    protected TreeView edicTree_ = new TreeView();
    protected FlowLayoutPanel buttonPan_ = new FlowLayoutPanel();
    // A click on the selected node begins its renaming only when no second click follows, so
    // that a double click configures the device.
    protected Timer labelEditTimer_ = new Timer();
    protected bool labelEditDue_ = false;
    // Only a click on the device that was selected before it begins the renaming. Under Mono the
    // click that gives the tree the focus selects its first node while the button is down.
    protected TreeNode selectedBeforeClick_ = null;

    public EDICListCtl()
    {
      edicTree_.Dock = DockStyle.Fill;
      edicTree_.Font = new Font("Arial", 12F);
      edicTree_.HideSelection = false;
      edicTree_.LabelEdit = true;
      edicTree_.AfterSelect += (sender, e) =>
      {
        if (MouseButtons.None == Control.MouseButtons)
        {
          selectedBeforeClick_ = e.Node;
        }
        OnDeviceTitleChanged();
      };
      edicTree_.MouseDown += EdicTree_MouseDown;
      edicTree_.NodeMouseDoubleClick += (sender, e) =>
      {
        labelEditTimer_.Stop();
        RequestAction(ConfigBaseCtl.ActionType.CONFIGURE_DEVICE, SelectedEdic, null);
      };
      edicTree_.BeforeLabelEdit += EdicTree_BeforeLabelEdit;
      edicTree_.Leave += (sender, e) => labelEditTimer_.Stop();
      edicTree_.AfterLabelEdit += EdicTree_AfterLabelEdit;

      labelEditTimer_.Interval = SystemInformation.DoubleClickTime;
      labelEditTimer_.Tick += LabelEditTimer_Tick;

      buttonPan_.Dock = DockStyle.Bottom;
      buttonPan_.Height = 40;
      // The buttons take the focus first, so that the tree does not select a device by itself.
      buttonPan_.TabIndex = 0;
      edicTree_.TabIndex = 1;
      AddButton("New Bluetooth device", (sender, e) => RequestAction(ConfigBaseCtl.ActionType.NEW_DEVICE, SelectedEdic, null));
      // With none selected, a new device with no host connection yet stands for the one to add.
      AddButton("New WLAN device", (sender, e) => RequestAction(ConfigBaseCtl.ActionType.NEW_DEVICE, SelectedEdic ?? new EDIC(), new HostConnection(null, edicconf7.HostConType.WIRELESS)));
      AddButton("Configure", (sender, e) => RequestAction(ConfigBaseCtl.ActionType.CONFIGURE_DEVICE, SelectedEdic, null));
      AddButton("Remove", RemoveBtn_Click);

      Controls.Add(edicTree_);
      Controls.Add(buttonPan_);
    }

    /// <summary>
    /// The device of the selected node, which may be its connection node; null with none selected.
    /// </summary>
    public EDIC SelectedEdic
    {
      get
      {
        TreeNode node = edicTree_.SelectedNode;
        if ((null != node) && (null != node.Parent))
        {
          node = node.Parent;
        }
        return (null == node) ? null : node.Tag as EDIC;
      }
    }

    public string SelectedNodeName
    {
      get
      {
        return (null == SelectedEdic) ? null : SelectedEdic.Name;
      }
    }

    /// <summary>
    /// Fills the list with the devices; the selected device stays selected while it is there.
    /// </summary>
    public void Initialize(ConfigurationData Data)
    {
      string selectedName = SelectedNodeName;
      edicTree_.BeginUpdate();
      edicTree_.Nodes.Clear();
      TreeNode selectedNode = null;
      foreach (EDIC edic in Data.Edics)
      {
        TreeNode node = edicTree_.Nodes.Add(edic.Name);
        node.Tag = edic;
        if (null != edic.ActiveHostConnection)
        {
          node.Nodes.Add(edic.ActiveHostConnection.ConnectionType.ToString()).Tag = edic.ActiveHostConnection;
        }
        if (edic.Name == selectedName)
        {
          selectedNode = node;
        }
      }
      edicTree_.ExpandAll();
      edicTree_.SelectedNode = selectedNode;
      edicTree_.EndUpdate();
      OnDeviceTitleChanged();
    }

    private void AddButton(string Text, EventHandler Click)
    {
      Button btn = new Button();
      btn.AutoSize = true;
      btn.Text = Text;
      btn.Click += Click;
      buttonPan_.Controls.Add(btn);
    }

    private void RequestAction(ConfigBaseCtl.ActionType Action, EDIC Edic, HostConnection HostConnection)
    {
      // Configuring and removing need a device or a connection to act on.
      if ((ConfigBaseCtl.ActionType.NEW_DEVICE != Action) && (null == Edic) && (null == HostConnection))
      {
        return;
      }
      ActionRequested?.Invoke(this, new ActionRequestEventArgs() { Action = Action, Edic = Edic, HostConnection = HostConnection });
    }

    private void RemoveBtn_Click(object sender, EventArgs e)
    {
      HostConnection connection = (null == edicTree_.SelectedNode) ? null : edicTree_.SelectedNode.Tag as HostConnection;
      if (null != connection)
      {
        RequestAction(ConfigBaseCtl.ActionType.REMOVE_DEVICE, null, connection);
      }
      else
      {
        RequestAction(ConfigBaseCtl.ActionType.REMOVE_DEVICE, SelectedEdic, null);
      }
    }

    private void EdicTree_MouseDown(object sender, MouseEventArgs e)
    {
      // A click beside the nodes selects none.
      if ((null == edicTree_.HitTest(e.Location).Node) && (null != edicTree_.SelectedNode))
      {
        edicTree_.SelectedNode = null;
        OnDeviceTitleChanged();
      }
    }

    private void EdicTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      // Only a device's name is edited.
      e.CancelEdit = !labelEditDue_ || !(e.Node.Tag is EDIC);
      if (!labelEditDue_ && (e.Node == selectedBeforeClick_))
      {
        labelEditTimer_.Start();
      }
    }

    private void LabelEditTimer_Tick(object sender, EventArgs e)
    {
      labelEditTimer_.Stop();
      if (null != edicTree_.SelectedNode)
      {
        labelEditDue_ = true;
        edicTree_.SelectedNode.BeginEdit();
        labelEditDue_ = false;
      }
    }

    private void EdicTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      EDIC edic = e.Node.Tag as EDIC;
      if ((null == e.Label) || (e.Label == edic.Name))
      {
        return;
      }
      if ((0 == e.Label.Trim().Length) || !edic.WriteName(e.Label))
      {
        e.CancelEdit = true;
        return;
      }
      // The list is filled anew only after the tree has ended the edit.
      BeginInvoke(new Action(() => RequestAction(ConfigBaseCtl.ActionType.MADE_CHANGES, edic, null)));
    }
  }
}
