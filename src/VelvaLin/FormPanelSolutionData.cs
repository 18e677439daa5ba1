/*
 * Hosts a row of eight tab buttons above a content area and embeds one child panel at a time, for
 * observation data, ephemerides, baselines, repeated baselines, closed rings, a map, and the
 * adjustment and transform reports. Every tab switch goes through OnCilckCallBack, which checks
 * that a matching button exists, then OnCilckButtonTab, which calls OpenFrom to create the child
 * if needed, hide the previous one and fit the new one, and then refreshes every button with the
 * type actually shown. The three action methods (baseline solving, network adjustment, transform
 * parameter calculation) work on shared singletons and end by switching to the tab that shows
 * their result. The transform report panel is created only by CalculateParameter or
 * setTransformReportValue. The adjustment report panel is created only after a successful
 * adjustment, which opening that tab starts when none has finished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using geo.basic.widget;
using geo.basic.Interface;
using Norrarix.Common;

namespace VelvaLin
{
    /// <summary>
    /// Implements the listener interface so it can pass itself to each GeoSubMenuButton it creates.
    /// Child panels are kept in the fields below after first use and are hidden, not closed, when
    /// another tab is chosen.
    /// </summary>
    public class FormPanelSolutionData : geo.basic.widget.GeoFormPanel, geo.basic.Interface.IControlMenuButtonListener
	{
        /// <summary>
        /// Each child panel field stays null until its tab is first opened, or for the two report
        /// panels until an action fills it. After that it is reused for the life of this panel.
        /// </summary>
        FormPanelObserveDataList         mFormPanelObserveDataList         = null;
        FormPanelEphemerisDataList       mFormPanelEphemerisDataList       = null;
        FormPanelBaseLineDataList        mFormPanelBaseLineDataList        = null;
        FormPanelRepetitionBaseLineList  mFormPanelRepetitionBaseLineList  = null;
        FormPanelColsedRingList          mFormPanelColsedRingList          = null;
        FormPanelSolutionMap             mFormPanelSolutionMap             = null;
        FormPanelAdjustmentReport        mFormPanelAdjustmentReport        = null;
        FormPanelTransformParameterReport mFormPanelTransformParameterReport = null;
        /// <summary>
        /// The child currently embedded in panelControl, null before the first open. OpenFrom
        /// compares against its type to skip reopening the same tab, and the resize handler refits
        /// it.
        /// </summary>
        GeoFormPanel                     mCurMainFrom                      = null;
  
#region UI 控件变量

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelControl;
		private System.Windows.Forms.Panel panelTab;
		private System.Windows.Forms.Panel panelLine;

	#endregion

		public FormPanelSolutionData()
		{
			// Must run first: it creates panelLine, panelTab and panelControl, which the next
			// lines and initTab use.
			InitializeComponent();
            panelLine.BackColor = GeoColor.AppAssistColorGray60;
            
            // Builds the tab row and opens the observation data tab, so a child is showing as soon
            // as the panel exists.
            initTab();
		}

        /// <summary>
        /// Delegates to updateControl, whose body is empty, and reports success.
        /// </summary>
        protected override bool updateControlValue() 
        {
            updateControl();
            return true;
        }

        /// <summary>
        /// Each call passes a key with its default text, and the returned strings are not kept
        /// here. The keys match prompts used by the action methods below.
        /// </summary>
        public override void initLanguageString() 
        {
            LanguageManage.getString("string_prompt_all_baselines_have_been_completed", "所有基线都已经完成，是否全部重新解算？");    
            LanguageManage.getString("string_prompt_adjust_at_least_three_baselines", "平差处理至少三条基线成功解算的基线！");    
            LanguageManage.getString("string_prompt_please_complete_the_net_adjust", "无平差结果坐标，请先完成网平差！");    
            LanguageManage.getString("string_prompt_net_adjust_faild", "网平差失败！");    
		}

        void initTab()
        {
            // The order of this list is the left-to-right order of the buttons.
            System.Collections.Generic.List<eMainMenuType> menuTypeList = new System.Collections.Generic.List<eMainMenuType>();
            menuTypeList.Add(eMainMenuType.MENU_TYPE_OBSERVE_DATA_LIST);
            menuTypeList.Add(eMainMenuType.MENU_TYPE_EPHEMERIS_LIST);
            menuTypeList.Add(eMainMenuType.MENU_TYPE_SOLUTION_MAP);
            menuTypeList.Add(eMainMenuType.MENU_TYPE_BASE_LINE_DATA_LIST);
            menuTypeList.Add(eMainMenuType.MENU_TYPE_REPETITION_BASE_LINE_LIST);
            menuTypeList.Add(eMainMenuType.MENU_TYPE_CLOSED_RING_LIST);
            menuTypeList.Add(eMainMenuType.MENU_TYPE_ADJUSTMENT_REPORT);
            menuTypeList.Add(eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT);

            panelTab.Controls.Clear();
            int nHorPos = 0;
            for(int i = 0;i<menuTypeList.Count;i++)
            {
                GeoSubMenuButton btnTab = new GeoSubMenuButton(menuTypeList[i],this);
                // Buttons sit side by side at a running x offset and are bottom-aligned in the tab
                // panel. For example, if every button were 90 wide they would land at x = 0, 90,
                // 180 and so on.
                btnTab.Location = new Point(nHorPos,panelTab.Height - btnTab.Height);
                panelTab.Controls.Add(btnTab);
                nHorPos+=btnTab.Width;
            }

            // Goes through the normal callback so the first tab's button is also refreshed as
            // selected.
            this.OnCilckCallBack(this,eMainMenuType.MENU_TYPE_OBSERVE_DATA_LIST);
        }

		private void updateControl()
		{
		}

		public override eMainMenuType getFormType() 
		{
			return eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC;
		}

        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// Creates the transform report panel if needed, fills it with the given coordinate system
        /// text and file name, then switches to its tab. OpenFrom never creates this panel itself,
        /// so the tab can only open after a call like this.
        /// </summary>
        public void setTransformReportValue(string strCoordSystemString,string strFileName)
        {
            if(mFormPanelTransformParameterReport == null)
                mFormPanelTransformParameterReport = new FormPanelTransformParameterReport();
            mFormPanelTransformParameterReport.setCoordSystemString(strCoordSystemString);
            mFormPanelTransformParameterReport.setWebHttp(strFileName);
            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT);
        }

        /// <summary>
        /// Each tab button is constructed with this panel as its listener. A request for a type
        /// with no button in panelTab is ignored, and at most one match is acted on.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType menuType)
        {
            for(int i = 0;i<panelTab.Controls.Count;i++)
            {
                if (panelTab.Controls[i] is GeoSubMenuButton && 
                    ((GeoSubMenuButton)panelTab.Controls[i]).getMenuType() == menuType)
                {
                    OnCilckButtonTab(menuType);
                    break;
                }
            }
        }

        //解算基线
        public void OnSloveBaseLine()
        {
            // Baseline states are read from the shared data-file singleton, so changes made
            // elsewhere are seen here.
            BaseLineManage mBaseLineManage  = ObserveDataFileManage.getInstance().getBaseLineManage();

            // True when no enabled baseline is unsolved or failed. In that case the user is asked
            // before every baseline is solved again. Otherwise only those pending baselines are
            // started.
            bool bNotSolved = true;
            for(int i = 0;i<mBaseLineManage.size();i++)
            {
                BaseLineItem mBaseLineItem = mBaseLineManage.get(i);
                if (mBaseLineItem.bEnable)
                {
                    if (mBaseLineItem.baseLineState == eBaseLineState.STATE_UNDO || mBaseLineItem.baseLineState == eBaseLineState.STATE_FAILED)
                    {
                        bNotSolved = false;
                    }
                }
            }

            // With no baselines at all the flag also stays true, so the prompt is shown in that
            // case too.
            if(bNotSolved)
            {
                // Cancel leaves without switching tabs. OK hands the whole job to the manager
                // rather than starting items one by one.
                if (DialogResult.OK == GeoMessageBox.Show(getString("string_prompt_all_baselines_have_been_completed")))
                {
                    mBaseLineManage.sloveBaseLine();
                }
                else
                {
                    return;
                }
            }
            else
            {
                // Only enabled items in the UNDO or FAILED state are started; succeeded or
                // disabled ones are left alone.
                for(int i = 0;i<mBaseLineManage.size();i++)
                {
                    BaseLineItem mBaseLineItem = mBaseLineManage.get(i);
                    if (mBaseLineItem.bEnable)
                    {
                        if (mBaseLineItem.baseLineState == eBaseLineState.STATE_UNDO || mBaseLineItem.baseLineState == eBaseLineState.STATE_FAILED)
                        {
                            mBaseLineItem.startSloveBaseLine();
                        }
                    }
                }
            }

            // Reached from both branches except a cancelled prompt, so the user lands on the
            // baseline list after solving starts.
            this.OnCilckCallBack(this,eMainMenuType.MENU_TYPE_BASE_LINE_DATA_LIST);
        }

        //网平差处理
        public void OnNetAdjustCalculate()
        {
            BaseLineManage mBaseLineManage            = ObserveDataFileManage.getInstance().getBaseLineManage();
            int            nTotalSucceedBaseLine      = 0;

            // Counts only non-null, enabled, static baselines that succeeded. For example, four
            // enabled static baselines with three succeeded, plus one succeeded baseline of
            // another type, gives 3 and passes the check below.
            for(int i = 0;i<mBaseLineManage.size();i++)
            {
                BaseLineItem mBaseLineItem = mBaseLineManage.get(i);
                if (mBaseLineItem == null || !mBaseLineItem.bEnable || mBaseLineItem.getBaseLineType() != eGnssDataType.TYPE_GNSS_STATIC)
                    continue;

                if (mBaseLineItem.baseLineState == eBaseLineState.STATE_SUCCEED)
                {
                    nTotalSucceedBaseLine ++;
                }
            }
             
                if(nTotalSucceedBaseLine < 3)
                {  
                    // Below the minimum, the user is sent to the baseline list to solve more; the
                    // button chosen in the message box is not used.
                    GeoMessageBox.Show(getString("string_prompt_adjust_at_least_three_baselines"),MessageBoxButtons.AbortRetryIgnore);
                    this.OnCilckCallBack(this,eMainMenuType.MENU_TYPE_BASE_LINE_DATA_LIST);
                    return;
                }
                
                FormPanelNetAdjustOption mFormPanelNetAdjustOption = new FormPanelNetAdjustOption();
                // The dialog is preloaded from the shared option config. The edited option is
                // written back only on OK, and before the calculation starts.
                mFormPanelNetAdjustOption.setSolveOption(ConfigNetAdjustOption.getInstance().getProcessOption());
                GeoSemiDialogForm mDialogForm = new GeoSemiDialogForm(mFormPanelNetAdjustOption);            
                if(DialogResult.OK == mDialogForm.ShowDialog())
                {
                    ConfigNetAdjustOption.getInstance().setProcessOption(mFormPanelNetAdjustOption.getSolveOption());

                    // On failure the report tab is not opened and the current tab stays.
                    bool bFinish = NetAdjustManage.GetInstance().netAdjustCalculate();
                    if(!bFinish) 
                    {
                        GeoMessageBox.Show(getString("string_prompt_net_adjust_faild"));
                        return;
                    }

                    // The report panel is created on first success and reused, pointed at the
                    // report path each time so it shows the latest result. Once it exists,
                    // OpenFrom's adjustment case opens it directly instead of running the
                    // adjustment.
                    if(mFormPanelAdjustmentReport == null)
                        mFormPanelAdjustmentReport = new FormPanelAdjustmentReport();
                    mFormPanelAdjustmentReport.setWebHttp(NetAdjustManage.GetInstance().getAdjustReportPath());
                    OnCilckCallBack(this,eMainMenuType.MENU_TYPE_ADJUSTMENT_REPORT);
                }
        }

        //参数计算 
        public void OnCalculateTransformParameter()
        {
            // An empty control coordinate library stops here with a prompt before any dialog is
            // shown.
            if (NetAdjustManage.GetInstance().getControlPointManage().ControlCoordinateLibrary_GetSize() <= 0)
            {
                GeoMessageBox.Show(getString("string_prompt_please_complete_the_net_adjust"),MessageBoxButtons.AbortRetryIgnore); //提示 "无平差结果坐标，请先完成网平差！"
                return;
            }

            FormPanelTransformParameterOption mFormPanelTransformParameterOption = new FormPanelTransformParameterOption();
            // The dialog edits a copy of the shared convert config. Only on OK is the result
            // stored and saved through SaveConfig.
            mFormPanelTransformParameterOption.setConvertCalculateParameter(ConfigConvertParam.getInstance());
            GeoSemiDialogForm mDialogForm = new GeoSemiDialogForm(mFormPanelTransformParameterOption);
            if(DialogResult.OK == mDialogForm.ShowDialog())
            {
                ConfigConvertParam.getInstance().setCalculateParameter(mFormPanelTransformParameterOption.GetConvertCalculateParameter());
                ConfigConvertParam.getInstance().SaveConfig();

                bool bIsShowPrompt = false;
                // The user is asked only when convert mode is 0 and the project's seven parameters
                // are in use; OK passes true, Cancel false. Every other case passes false.
                if(ConfigConvertParam.getInstance().nConvertMode == 0 && ProjectCoordSystem.getInstance().SevenPar.bUse)
                {
                    if (DialogResult.OK == GeoMessageBox.Show(getString("string_prompt_use_seven_param"),MessageBoxButtons.OKCancel)) 
                    {
                        if(CalculateParameter(true))
                            bIsShowPrompt = true;
                    }
                    else
                    {
                        if(CalculateParameter(false))
                            bIsShowPrompt = true;
                    } 
                }
                else
                {
                    if(CalculateParameter(false))
                        bIsShowPrompt = true;
                }

                // CalculateParameter returns true on every path, so after an OK dialog the report
                // tab is always requested.
                if(bIsShowPrompt)
                    OnCilckCallBack(this, eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT);
            }
        }

        /// <summary>
        /// Runs fixed steps on the shared control point manager. It sets the project coordinate
        /// system and convert settings, then solves parameters by mode, computes precision and
        /// exports the HTML report.
        /// </summary>
        private bool CalculateParameter(bool bUseSevernPar)
        {
            ControlPointManage mControlPointManage = NetAdjustManage.GetInstance().getControlPointManage();
            
            mControlPointManage.SetCoordinateSystem(ProjectCoordSystem.getInstance().getCoordSystemParameter());
            mControlPointManage.SetConvertCalculatePar(ConfigConvertParam.getInstance());
            // Worked cases: mode 0 skips the seven-parameter solve and calls Calculate_HAndVPar
            // with the caller's flag; mode 1 runs both solves; mode 2 runs only the
            // seven-parameter solve.
            int nConvertMode = ConfigConvertParam.getInstance().nConvertMode;
            //七参数参与计算
            if(nConvertMode == 1 || nConvertMode == 2)
            {
                // When the seven-parameter solve succeeds, later steps use the coordinate system
                // it produced and the flag is forced to true, overriding the caller's value. If it
                // fails, the flag stays as passed.
                if(mControlPointManage.Calculate_SevernPar())
                {
                    mControlPointManage.SetCoordinateSystem(mControlPointManage.GetCalculateCoordinateSystem());
                    bUseSevernPar = true;
                }
            }
            //仅四参数的情况需要计算四参数
            if(nConvertMode != 2)
                mControlPointManage.Calculate_HAndVPar(bUseSevernPar);

            mControlPointManage.Calculate_Precision();

            // The report file name is fixed, so each run overwrites the previous report in the
            // project data directory.
            string strFileName = string.Format("{0}\\Report_TransformParameter.html",ProjectManage.GetInstance().getProjectDataDirectory());
            mControlPointManage.exportReportHtml(strFileName);

            if(mFormPanelTransformParameterReport == null)
                mFormPanelTransformParameterReport = new FormPanelTransformParameterReport();
            // The report panel is created here if needed and given the encoded coordinate system
            // name and the report path, which is what lets OpenFrom show the transform report tab.
            mFormPanelTransformParameterReport.setCoordSystemString(mControlPointManage.getEncodeString(ProjectCoordSystem.getInstance().strName));
            mFormPanelTransformParameterReport.setWebHttp(strFileName);

            return true;
        }

        /// <summary>
        /// If OpenFrom opens nothing (same tab, no panel yet, or an action ran instead), the
        /// buttons are refreshed with the current child's type so the highlight matches what is
        /// shown. When an action such as the adjustment has already switched tabs, mCurMainFrom is
        /// that new panel by this point.
        /// </summary>
        private void OnCilckButtonTab(eMainMenuType menuType) 
        {
            if (!OpenFrom(menuType)) //新的窗口没打开，用老的窗口的菜单类型刷新
            {
                if(mCurMainFrom != null)
                    menuType = mCurMainFrom.getFormType();
            }
            for(int i = 0;i<panelTab.Controls.Count;i++)
            {
                if (panelTab.Controls[i] is GeoSubMenuButton)
                {
                    ((GeoSubMenuButton)panelTab.Controls[i]).OnClickRefreshButton(menuType);
                }
            }        
        }

        /// <summary>
        /// Returns true only when a different child was embedded.
        /// </summary>
        private bool OpenFrom(eMainMenuType menuType) 
		{
            //如果和原来的页面类型相同，不重新打开
            if(mCurMainFrom != null && mCurMainFrom.getFormType() == menuType)
                return false;

            GeoFormPanel form = null;
            switch (menuType) 
			{
				case eMainMenuType.MENU_TYPE_OBSERVE_DATA_LIST:
					if (mFormPanelObserveDataList == null) 
					{
						mFormPanelObserveDataList = new FormPanelObserveDataList();
					}
					form = mFormPanelObserveDataList;
					break;
				case eMainMenuType.MENU_TYPE_EPHEMERIS_LIST:
					if (mFormPanelEphemerisDataList == null) 
					{
						mFormPanelEphemerisDataList = new FormPanelEphemerisDataList();
					}
					form = mFormPanelEphemerisDataList;
					break;
				case eMainMenuType.MENU_TYPE_BASE_LINE_DATA_LIST:
					if (mFormPanelBaseLineDataList == null) 
					{
                        mFormPanelBaseLineDataList = new FormPanelBaseLineDataList(); 
					}
					form  = mFormPanelBaseLineDataList;
					break;
                case eMainMenuType.MENU_TYPE_REPETITION_BASE_LINE_LIST:
                    if (mFormPanelRepetitionBaseLineList == null) 
                    {
                        mFormPanelRepetitionBaseLineList = new FormPanelRepetitionBaseLineList(); 
                    }
                    form  = mFormPanelRepetitionBaseLineList;
                    break;
				case eMainMenuType.MENU_TYPE_CLOSED_RING_LIST:
					if (mFormPanelColsedRingList == null) 
					{
						mFormPanelColsedRingList = new FormPanelColsedRingList();
					}
					form = mFormPanelColsedRingList;
					break;
				case eMainMenuType.MENU_TYPE_SOLUTION_MAP:
					if (mFormPanelSolutionMap == null) 
					{
				        mFormPanelSolutionMap = new FormPanelSolutionMap();
					}
					form = mFormPanelSolutionMap;
					break;
				case eMainMenuType.MENU_TYPE_ADJUSTMENT_REPORT:
                    // With no report panel and no finished adjustment, opening this tab runs the
                    // adjustment instead. On success that run reopens this tab through
                    // OnCilckCallBack, so the outer call returns false and lets OnCilckButtonTab
                    // refresh to whatever is now shown.
                    if (mFormPanelAdjustmentReport == null && !NetAdjustManage.GetInstance().isAdjustFinish())
                    {
                        OnNetAdjustCalculate();
                        return false;
                    }
					form = mFormPanelAdjustmentReport;
					break;
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT:
                    {
                        // Never created here; it stays null until setTransformReportValue or
                        // CalculateParameter makes it.
                        form = mFormPanelTransformParameterReport;
                        break;
                    }
                        
			}
			// Covers report tabs whose panels do not exist yet; the current child stays visible.
			if (form == null) 
			{
				return false;
			}

			//老窗口还在使用，需要关闭
            if(mCurMainFrom != null)
            {
                // The old child is hidden, not closed, so its state is kept for a later switch
                // back; Close closes it at the end.
                mCurMainFrom.Hide();
                mCurMainFrom = null;
            }

            // A Form must stop being top-level before it can be given a parent control, so this
            // must come before the Parent assignment.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Parent = panelControl;

            int nPanelWidth  = panelControl.Width;
            int nPanelHeight = panelControl.Height;
            // Zoom children fill the panel. Others keep their size and y and are centred
            // horizontally; for example, a 600-wide child in a 760-wide panel goes to x = 80.
            if(form.isZoomForm())
            {
                form.Location = new System.Drawing.Point(0,0);
                form.Size     = new System.Drawing.Size(nPanelWidth,nPanelHeight);
            }
            else
            {
                form.Location = new System.Drawing.Point((nPanelWidth - form.Width )/2,form.Location.Y);
            }
            form.Show();

            mCurMainFrom = form;
            return true;
		}

        /// <summary>
        /// Closes every child created so far, shown or hidden, before closing this panel.
        /// </summary>
        public override void Close()
        {
            if(mFormPanelObserveDataList != null)
                mFormPanelObserveDataList.Close();

            if(mFormPanelEphemerisDataList != null)
                mFormPanelEphemerisDataList.Close();

            if(mFormPanelBaseLineDataList != null)
                mFormPanelBaseLineDataList.Close();

            if(mFormPanelRepetitionBaseLineList != null)
                mFormPanelRepetitionBaseLineList.Close();

            if(mFormPanelColsedRingList != null)
                mFormPanelColsedRingList.Close();

            if(mFormPanelSolutionMap != null)
                mFormPanelSolutionMap.Close();

            if(mFormPanelAdjustmentReport != null)
                mFormPanelAdjustmentReport.Close();

            if (mFormPanelTransformParameterReport != null)
                mFormPanelTransformParameterReport.Close();

            base.Close();
        }
#region UI Control Event

        /// <summary>
        /// Keeps the current child fitted when the anchors resize panelControl, using the same
        /// fill-or-centre rule as OpenFrom.
        /// </summary>
        private void panelControl_SizeChanged(object sender, System.EventArgs e)
        {
            if(mCurMainFrom != null)
            {
                int nPanelWidth  = panelControl.Width;
                int nPanelHeight = panelControl.Height;
                if(mCurMainFrom.isZoomForm())
                {
                    mCurMainFrom.Size     = new System.Drawing.Size(nPanelWidth,nPanelHeight);
                }
                else
                {
                    mCurMainFrom.Location = new System.Drawing.Point((nPanelWidth - mCurMainFrom.Width)/2,mCurMainFrom.Location.Y);
                }
            }
        }

#endregion

#region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelTab = new System.Windows.Forms.Panel();
            this.panelLine = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Location = new System.Drawing.Point(20, 70);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(760, 550);
            this.panelControl.TabIndex = 11;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // panelTab
            // 
            this.panelTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTab.BackColor = System.Drawing.Color.White;
            this.panelTab.Location = new System.Drawing.Point(20, 0);
            this.panelTab.Name = "panelTab";
            this.panelTab.Size = new System.Drawing.Size(760, 60);
            this.panelTab.TabIndex = 11;
            // 
            // panelLine
            // 
            this.panelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine.BackColor = System.Drawing.Color.Black;
            this.panelLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelLine.Location = new System.Drawing.Point(20, 60);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(760, 1);
            this.panelLine.TabIndex = 12;
            // 
            // FormPanelSolutionData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.panelTab);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelSolutionData";
            this.Text = "FormPanelSolutionMain";
            this.ResumeLayout(false);

        }
		#endregion

    }
}
