/*
 * Widens a ComboBoxEx's drop-down list so that the longest item text fits, estimating 6.55 pixels
 * per character.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

namespace ServoDriverRS232
{
    class Resiging
    {
        #region public Methods

        /// <summary>
        /// 根据项目文本长度调整下拉框的下拉宽度
        /// </summary>
        public static void SetComBox(ComboBoxEx ComboBoxEx)
        {
            if (ComboBoxEx.Items.Count == 0)
            {
                return;
            }
            
            try
            {
                int leng = 0;
                for (int i = 0; i < ComboBoxEx.Items.Count; i++)
                {
                    string newLeng = ComboBoxEx.GetItemText(ComboBoxEx.Items[i]);
                    // Example: a 30-character item gives (int)(30 × 6.55) = 196, so on a
                    // 165-pixel-wide box DropDownWidth becomes 196. When the estimate does not
                    // exceed the box width, DropDownWidth is left unchanged.
                    if (leng < (int)(newLeng.Length * 6.55))
                    {
                        leng = (int)(newLeng.Length * 6.55);
                    }
                }
                if (leng > ComboBoxEx.Size.Width)
                {
                    ComboBoxEx.DropDownWidth = leng;
                }
            }
            catch (Exception m)
            {
                // Errors are shown to the user in a message box instead of being passed to the
                // caller.
                MessageBox.Show(m.Message);
            }
        } 
        #endregion


    }
}
