/*
 * Hosts a dialog panel for editing one observation record: a point-name box, a locked data-type
 * list, a row of sub-menu buttons, and a main area that shows either the antenna panel or the
 * coordinate panel. Callers push values in through the set methods, which forward antenna and
 * coordinate data to lazily created child panels. Pressing OK copies the current control values
 * into fields, validates the coordinate panel for static data, and then reports BUTTON_OK to the
 * form listener. The get methods return those captured fields, so they are meaningful only after a
 * successful OK. Cancel reports BUTTON_CLOSE instead.
 */
using geo.basic;
using geo.basic.Interface;
using geo.basic.widget;
using Norrarix.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelvaLin
{
    public class FormPanelEditDataItem : GeoFormPanel , IControlMenuButtonListener
    {
        /// <summary>
        /// Captured from the list's SelectedIndex on OK; it holds the enum default until then.
        /// </summary>
        private eGnssDataType nDataType;
        /// <summary>
        /// Set only by ButtonOK_Click, so it stays null until OK has run.
        /// </summary>
        private AntennaHeightParam mAntennaHeightParam;
        private GeoEditText editTextPointName;
        private GeoDropDownList dropDownListDataType;
        private FormPanelEditDataItemAntenna mFormPanelEditDataItemAntenna;
        private FormPanelEditDataItemCoord mFormPanelEditDataItemCoord;
        /// <summary>
        /// The child panel currently shown inside panelMain, or null. OpenFrom swaps it and
        /// FormPanel_SizeChanged resizes it.
        /// </summary>
        private GeoFormPanel mCurMainFrom;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Panel panelMain;
        private GeoButton ButtonOK;
        private GeoCancelButton ButtonCancle;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel panelLine;
        /// <summary>
        /// Copied from the name box on OK; getPointName returns an empty string before that.
        /// </summary>
        private string strPointName = "";
        /// <summary>
        /// This form owns the instance. setDatumCoord fills it component by component so the
        /// caller's object is not shared, and a successful static OK replaces it with the object
        /// the coordinate panel returns.
        /// </summary>
        private XYZCoord mDatumCoord = new XYZCoord();
        public FormPanelEditDataItem()
        {
            InitializeComponent();
            // initControl uses the designer-created panels and buttons, so it must follow
            // InitializeComponent.
            initControl();
        }
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_OBSERVE_DATA_EDIT;
        }
        public override bool isZoomForm()
        {
            return true;
        }
        public override void initLanguageString()
        {
        }
        public void setNameEnable(bool bEnable)
        {
            editTextPointName.Enabled = bEnable;
        }
        public void setPointName(string strName)
        {
            editTextPointName.setValue(strName);
        }
        /// <summary>
        /// Returns the value captured at the last OK, not the live text in the box.
        /// </summary>
        public string getPointName()
        {
            return strPointName;
        }
        public void setDataType(eGnssDataType dataType)
        {
            // SelectedIndex is a position in the list, so this cast matches the enum only while
            // the items keep the order they are added in initControl. The handler attached there
            // rebuilds the sub-menu buttons when the selection changes.
            dropDownListDataType.SelectedIndex = (int)dataType;
        }
        public eGnssDataType getDataType()
        {
            // Reflects the last OK, not the current selection.
            return nDataType;
        }
        /// <summary>
        /// Creates the antenna panel if needed and hands the parameter to it. mAntennaHeightParam
        /// is untouched, so getAntennaParameter still returns the last OK value, which is null
        /// before any OK.
        /// </summary>
        public void setAntennaParameter(AntennaHeightParam parameter)
        {
            if (mFormPanelEditDataItemAntenna == null)
            {
                mFormPanelEditDataItemAntenna = new FormPanelEditDataItemAntenna();
            }
            mFormPanelEditDataItemAntenna.setAntennaParameter(parameter);
        }
        public AntennaHeightParam getAntennaParameter()
        {
            return mAntennaHeightParam;
        }
        /// <summary>
        /// Keeps a component copy of the datum coordinate for getDatumCoord and passes all three
        /// coordinates to the coordinate panel, creating that panel first if no tab has opened it
        /// yet.
        /// </summary>
        public void setDatumCoord(XYZCoord datumCoord, XYZCoord recordCoord, XYZCoord signgleCoord)
        {
            if (mFormPanelEditDataItemCoord == null)
            {
                mFormPanelEditDataItemCoord = new FormPanelEditDataItemCoord();
            }
            mDatumCoord.dX = datumCoord.dX;
            mDatumCoord.dY = datumCoord.dY;
            mDatumCoord.dZ = datumCoord.dZ;
            mFormPanelEditDataItemCoord.setDatumCoord(datumCoord, recordCoord, signgleCoord);
        }
        public XYZCoord getDatumCoord()
        {
            return mDatumCoord;
        }
        private void initControl()
        {
            // Replaces the designer's fixed button texts with localized strings.
            ButtonOK.Text = getString("button_ok");
            ButtonCancle.Text = getString("button_cancle");

            editTextPointName = new GeoEditText(getString("string_station_point_name"));
            panelControl.Controls.Add(editTextPointName);

            dropDownListDataType = new GeoDropDownList(getString("string_data_type"));
            dropDownListDataType.addItem(getString("string_static"), (int)eGnssDataType.TYPE_GNSS_STATIC);
            dropDownListDataType.addItem(getString("string_dynamic"), (int)eGnssDataType.TYPE_GNSS_DYNAMIC);
            // The type is shown but the user cannot change it; setDataType changes it.
            dropDownListDataType.Enabled = false;
            panelControl.Controls.Add(dropDownListDataType);
            dropDownListDataType.SelectedIndex = (int)eGnssDataType.TYPE_GNSS_STATIC;
            // Subscribed after the initial selection, so that assignment cannot reach the handler.
            // The handler then runs once during construction through the direct call below, which
            // builds the sub-menu buttons and opens the antenna panel.
            dropDownListDataType.SelectedIndexChanged += dropDownListDataType_SelectedIndexChanged;
            dropDownListDataType_SelectedIndexChanged(this, new EventArgs());

            // Stacks every visible control top to bottom at full panel width with an 8-pixel gap.
            // For example, two controls 40 pixels high land at y 0 and y 48. Every child of
            // panelControl must be a GeoUserControl, or the cast below throws.
            int nHeight = 0;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                GeoUserControl geoUserControl = (GeoUserControl)panelControl.Controls[i];
                if (geoUserControl.Visible)
                {
                    geoUserControl.Location = new System.Drawing.Point(0, nHeight);
                    geoUserControl.Size = new System.Drawing.Size(panelControl.Size.Width, geoUserControl.Size.Height);
                    nHeight += (geoUserControl.Size.Height + 8);
                }
            }
            this.ButtonCancle.Click += new System.EventHandler(this.ButtonCancle_Click);
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
        }
        /// <summary>
        /// Rebuilds the sub-menu row for the selected data type. The antenna button is always
        /// present, and the coordinate button is added only for static data. Buttons are laid out
        /// left to right, with x advancing by each button's width. It then selects the antenna tab,
        /// so switching to dynamic data does not leave the coordinate panel on screen.
        /// </summary>
        private void dropDownListDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<eMainMenuType> menuTypes = new List<eMainMenuType>();
            menuTypes.Add(eMainMenuType.MENU_TYPE_DATA_ANTENNA);

            if (dropDownListDataType.SelectedIndex == (int)eGnssDataType.TYPE_GNSS_STATIC)
            {
                menuTypes.Add(eMainMenuType.MENU_TYPE_DATA_COORD);
            }
            this.panelMenu.Controls.Clear();
            int x = 0;
            for (int i = 0; i < menuTypes.Count; i++)
            {
                GeoSubMenuButton subMenuButton = new GeoSubMenuButton(menuTypes[i], this);
                subMenuButton.Location = new Point(x, (this.panelMenu.Height - subMenuButton.Height) / 2);
                subMenuButton.Height = this.panelMenu.Size.Height;
                this.panelMenu.Controls.Add(subMenuButton);
                x += subMenuButton.Width;
            }
            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_DATA_ANTENNA);
        }
        /// <summary>
        /// Entry point for sub-menu clicks and for internal tab changes. It opens the requested
        /// panel, then passes the same menu type to every sub-menu button so each can refresh
        /// against the active tab.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            OpenFrom(nMenuType);
            for (int i = 0; i < this.panelMenu.Controls.Count; i++)
            {
                if (this.panelMenu.Controls[i] is GeoSubMenuButton)
                {
                    ((GeoSubMenuButton)this.panelMenu.Controls[i]).OnClickRefreshButton(nMenuType);
                }
            }
        }
        /// <summary>
        /// Embeds the child panel for menuType in panelMain. It returns early if that panel is
        /// already shown or the type has no panel. Child panels are created once and only hidden
        /// when switching, so values typed into one tab survive a switch to the other.
        /// </summary>
        private void OpenFrom(eMainMenuType menuType)
        {
            if (mCurMainFrom != null && mCurMainFrom.getFormType() == menuType)
            {
                return;
            }
            GeoFormPanel nextFrom = null;
            switch (menuType)
            {
                // An OK arriving through the menu path is forwarded unchanged to the listener.
                // nextFrom stays null, so no panel is swapped.
                case eMainMenuType.BUTTON_OK:
                    if (mControlFormListener != null)
                    {
                        mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
                    }
                    break;
                case eMainMenuType.MENU_TYPE_DATA_ANTENNA:
                    if (mFormPanelEditDataItemAntenna == null)
                    {
                        mFormPanelEditDataItemAntenna = new FormPanelEditDataItemAntenna();
                    }
                    nextFrom = mFormPanelEditDataItemAntenna;
                    break;
                case eMainMenuType.MENU_TYPE_DATA_COORD:
                    if (mFormPanelEditDataItemCoord == null)
                    {
                        mFormPanelEditDataItemCoord = new FormPanelEditDataItemCoord();
                    }
                    nextFrom = mFormPanelEditDataItemCoord;
                    break;
                default:
                    break;
            }
            if (nextFrom == null)
            {
                return;
            }
            // The previous child is hidden, not closed; Close closes both children when this form
            // closes.
            if (mCurMainFrom != null)
            {
                mCurMainFrom.Hide();
                mCurMainFrom = null;
            }

            // A top-level form cannot be parented inside a panel, so it is first made a
            // borderless, non-top-level child.
            nextFrom.TopLevel = false;
            nextFrom.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            nextFrom.Parent = this.panelMain;
            int nWidth = this.panelMain.Width;
            int nHeight = this.panelMain.Height;
            // Zoom forms fill panelMain. Other forms keep their size and are centred horizontally
            // at their current Y; for example, a 400-pixel-wide form in a 480-pixel panel gets x =
            // 40.
            if (nextFrom.isZoomForm())
            {
                nextFrom.Location = new Point(0, 0);
                nextFrom.Size = new Size(nWidth, nHeight);
            }
            else
            {
                nextFrom.Location = new Point((nWidth - nextFrom.Width) / 2, nextFrom.Location.Y);
            }
            nextFrom.Show();
            mCurMainFrom = nextFrom;
        }
        /// <summary>
        /// Closes whichever child panels were created, then the form itself.
        /// </summary>
        public override void Close()
        {
            if (mFormPanelEditDataItemAntenna != null)
            {
                mFormPanelEditDataItemAntenna.Close();
            }
            if (mFormPanelEditDataItemCoord != null)
            {
                mFormPanelEditDataItemCoord.Close();
            }
            base.Close();
        }

        /// <summary>
        /// Collects the edited values into the fields the get methods return, then notifies the
        /// listener. Fields assigned before the static check stay updated even when validation
        /// fails and the method returns without notifying.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Without an antenna panel there is no antenna parameter to collect, so OK does
            // nothing.
            if (mFormPanelEditDataItemAntenna == null)
            {
                return;
            }
            strPointName = editTextPointName.getTextValue();
            nDataType = (eGnssDataType)dropDownListDataType.SelectedIndex;
            mAntennaHeightParam = mFormPanelEditDataItemAntenna.getAntennaParameter();
            if (nDataType == eGnssDataType.TYPE_GNSS_STATIC)
            {
                // For static data, the coordinate panel validates its own input, and a false
                // result cancels the OK. If that panel was never created, or the data is dynamic,
                // mDatumCoord keeps its current value.
                if (mFormPanelEditDataItemCoord != null 
                    && !mFormPanelEditDataItemCoord.onClickButtonOK())
                {
                    return;
                }
                if (mFormPanelEditDataItemCoord != null)
                {
                    mDatumCoord = mFormPanelEditDataItemCoord.getDatumCoord();
                }
            }

            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        /// <summary>
        /// Cancel only notifies the listener with BUTTON_CLOSE; no field is updated.
        /// </summary>
        private void ButtonCancle_Click(object sender, EventArgs e)
        {
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        /// <summary>
        /// Attached in InitializeComponent. Because panelMain is anchored on all sides, it changes
        /// size with the form, and this handler applies OpenFrom's fill-or-centre rule again to the
        /// visible child.
        /// </summary>
        private void FormPanel_SizeChanged(object sender, EventArgs e)
        {
            if (mCurMainFrom != null)
            {
                int nWidth = this.panelMain.Width;
                int nHeight = this.panelMain.Height;
                if (mCurMainFrom.isZoomForm())
                {
                    mCurMainFrom.Size = new Size(nWidth, nHeight);
                }
                else
                {
                    mCurMainFrom.Location = new Point((nWidth - mCurMainFrom.Width) / 2, mCurMainFrom.Location.Y);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, from top to bottom: the settings row, the sub-menu row, a one-pixel
        /// black divider and the child panel area, with Cancel and OK anchored to the bottom. The
        /// button texts set here are replaced in initControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.ButtonOK = new GeoButton();
            this.ButtonCancle = new GeoCancelButton();
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelLine = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMenu.Location = new System.Drawing.Point(20, 85);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(480, 60);
            this.panelMenu.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.Location = new System.Drawing.Point(20, 155);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(480, 235);
            this.panelMain.TabIndex = 1;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.ButtonOK.BorderSize = 1;
            this.ButtonOK.ForeTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.ButtonOK.Location = new System.Drawing.Point(400, 402);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 40);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "确定";
            // 
            // ButtonCancle
            // 
            this.ButtonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonCancle.BorderColor = System.Drawing.Color.Black;
            this.ButtonCancle.BorderSize = 1;
            this.ButtonCancle.ForeTextColor = System.Drawing.Color.Black;
            this.ButtonCancle.Location = new System.Drawing.Point(280, 402);
            this.ButtonCancle.Name = "ButtonCancle";
            this.ButtonCancle.Size = new System.Drawing.Size(100, 40);
            this.ButtonCancle.TabIndex = 0;
            this.ButtonCancle.Text = "取消";
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.Location = new System.Drawing.Point(20, 10);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(480, 75);
            this.panelControl.TabIndex = 1;
            // 
            // panelLine
            // 
            this.panelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine.BackColor = System.Drawing.Color.Black;
            this.panelLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelLine.Location = new System.Drawing.Point(20, 145);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(480, 1);
            this.panelLine.TabIndex = 16;
            // 
            // FormPanelEditDataItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(520, 460);
            this.ControlBox = false;
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.ButtonCancle);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelEditDataItem";
            this.Text = "ProjectNew";
            this.SizeChanged += new System.EventHandler(this.FormPanel_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
