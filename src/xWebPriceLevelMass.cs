using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;

namespace WebOrderModule
{
    /// <summary>
    /// Edits the default mapping from web customer level to POS price level (0 base price, 1-5),
    /// kept in CustomSettings.WebPriceLevels as cWebPriceLevel items; xWebItemEdit applies it to a
    /// web item's price levels. Returns true when saved, false when closed without saving.
    /// </summary>
    public partial class xWebPriceLevelMass : XtraForm
    {
        /// <summary>One grid row: a customer level, whether it has a default, and which price level.</summary>
        public class cMassLevel
        {
            public bool Use { get; set; }
            public string Name { get; set; }
            public int PriceLevel { get; set; }
        }

        private List<cMassLevel> mLevels = new List<cMassLevel>();
        private bool mSaved;

        public xWebPriceLevelMass()
        {
            InitializeComponent();
            this.Text = ProgramSettings.Default.ProgramName + " - Web Price Levels";
        }

        public static bool ShowForm()
        {
            xWebPriceLevelMass frm = new xWebPriceLevelMass();
            frm.ShowDialog();
            bool aSaved = frm.mSaved;
            frm.Dispose();
            return aSaved;
        }

        private void xWebPriceLevelMass_Load(object sender, EventArgs e)
        {
            mPriceLevelListBS.DataSource = cPriceLevelId.getList();
            // Kept defaults first, then every web customer level that has none yet.
            ArrayList aKept = CustomSettings.Default.WebPriceLevels;
            if (aKept != null)
                foreach (cWebPriceLevel aLevel in aKept)
                    mLevels.Add(new cMassLevel { Use = true, Name = aLevel.Name, PriceLevel = aLevel.PriceLevel });
            ArrayList aCustLevels = CustomSettings.Default.WsiCustLevels;
            if (aCustLevels != null)
                foreach (cWebCustomerLevel aCust in aCustLevels)
                    if (mLevels.Find(delegate(cMassLevel pLevel) { return pLevel.Name == aCust.Name; }) == null)
                        mLevels.Add(new cMassLevel { Use = false, Name = aCust.Name, PriceLevel = 0 });
            mLevelsBS.DataSource = mLevels;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            mLevelsBS.EndEdit();
            ArrayList aList = new ArrayList();
            foreach (cMassLevel aLevel in mLevels)
                if (aLevel.Use) aList.Add(new cWebPriceLevel { Name = aLevel.Name, PriceLevel = aLevel.PriceLevel });
            CustomSettings.Default.WebPriceLevels = aList;
            CustomSettings.Default.Save();
            mSaved = true;
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
