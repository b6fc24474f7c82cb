/*
 * Adds keyboard navigation to forms. AddEnterTabEvent walks a container, descending into GroupBox,
 * Panel, TabControl and SplitContainer children, and attaches KeyDown handlers chosen by control
 * type. The handlers turn Enter into Tab, turn Left or Right at the start or end of the text into
 * Shift+Tab or Tab, and move Up or Down to a control in roughly the same column. Keys go through
 * SendKeys.Send, which queues them, so focus has not yet moved when a handler runs
 * ComboBoxDroppedDown. That method therefore searches from the sender, in the direction focus moves,
 * for the control that will take focus and drops its list open if it is a combo box.
 */
using System;
using System.Windows.Forms;

namespace FileTool
{
    /// <summary>
    /// 系统通用操作类
    /// </summary>
    public sealed class SysMethor
    {
        #region 控件相关

        /// <summary>
        /// 给容器内所有控件加入回车事件
        /// </summary>
        /// <param name="ctlOwner">控件名</param>
        public static void AddEnterTabEvent(Control ctlOwner)
        {
            // Handlers are added, not replaced, so calling this again on the same container
            // subscribes each handler a second time. Containers of types other than the four
            // listed get EnterTab themselves, and their children are not visited.
            foreach (Control ctl in ctlOwner.Controls)
            {
                if (ctl is GroupBox || ctl is Panel || ctl is TabControl
                    || ctl is SplitContainer)
                {
                    AddEnterTabEvent(ctl);
                }
                else if (ctl is TextBox)
                {
                    // Multiline boxes use EnterTab2 so Enter does not stay in the box; single-line
                    // boxes also select all their text on focus.
                    if ((ctl as TextBox).Multiline) ctl.KeyDown += EnterTab2;
                    else
                    {
                        ctl.KeyDown += EnterTab;
                        ctl.Enter += TxtEnterSel;
                    }
                }
                else if (ctl is MaskedTextBox) ctl.KeyDown += EnterTab;
                else if (ctl is ComboBox) ctl.KeyDown += CtrlDroppedDown;
                else if (ctl is DateTimePicker) ctl.KeyDown += DtpEnterTab;
                else if (ctl is Button) continue;
                else ctl.KeyDown += EnterTab;
            }
        }

        /// <summary>
        /// Selecting the whole text on focus lets typing replace the old value at once.
        /// </summary>
        private static void TxtEnterSel(object sender, EventArgs e)
        {
            var txt = sender as TextBox;
            txt.SelectionStart = 0;
            txt.SelectionLength = txt.Text.Length;
        }

        private static void DtpEnterTab(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Return)
            {
                // Left and Right are queued to the picker ahead of the Tab, in that order.
                SendKeys.Send("{Left}");
                SendKeys.Send("{Right}");
                SendKeys.Send(@"{TAB}");
                ComboBoxDroppedDown((Control)sender);
            }
        }

        private static void BtnEnterTab(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Return)
            {
                // SendWait processes the Tab before the drop-down check runs, unlike the queued
                // Send used in the other handlers.
                SendKeys.SendWait(@"{TAB}");
                ComboBoxDroppedDown((Control)sender);
            }
        }

        private static void CtrlDroppedDown(object sender, KeyEventArgs e)
        {
            var cmbo = sender as ComboBox;
            if (!e.Alt && e.KeyCode == Keys.Return)
            {
                // An open list is closed first, so the combo box does not stay dropped down after
                // focus leaves.
                if (cmbo.DroppedDown) cmbo.DroppedDown = false;
                SendKeys.Send(@"{TAB}");
                ComboBoxDroppedDown((Control)sender);
            }
            else if (e.KeyCode == Keys.Left)
            {
                // Left leaves the box only when nothing is selected and the caret is at position
                // 0; Handled keeps the combo box from also acting on the key. Right mirrors this
                // at the end of the text.
                if (string.IsNullOrEmpty(cmbo.SelectedText) && cmbo.SelectionStart == 0)
                {
                    e.Handled = true;
                    SendKeys.Send(@"+{TAB}");
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                if (string.IsNullOrEmpty(cmbo.SelectedText)
                    && cmbo.SelectionStart == cmbo.Text.Length)
                {
                    e.Handled = true;
                    SendKeys.Send(@"{TAB}");
                }
            }
        }

        /// <summary>
        /// 文本框、组合框、按钮等控件的回车事件
        /// </summary>
        public static void EnterTab(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter and Alt+Enter skip this branch and are left to the control.
            if (!e.Alt && e.KeyCode == Keys.Return && !e.Control)
            {
                SendKeys.Send(@"{TAB}");
                ComboBoxDroppedDown((Control)sender);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                TextBox txt = sender as TextBox;
                MaskedTextBox mtb = sender as MaskedTextBox;
                // Arrow navigation applies only to text boxes and masked text boxes; other
                // controls keep their normal arrow behaviour.
                if (txt == null && mtb == null) return;

                bool blArrow = false, blNext = true;
                if (e.KeyCode == Keys.Left)
                {
                    SendTab(txt, mtb, false);

                }
                else if (e.KeyCode == Keys.Right)
                {
                    SendTab(txt, mtb, true);
                }
                else if (e.KeyCode == Keys.Up)
                {
                    blArrow = true;
                    blNext = false;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    blArrow = true;
                    blNext = true;
                }
                if (blArrow)
                {
                    var ctrl = sender as Control;
                    var tempctrl = ctrl;
                    // Up steps backward and Down forward through at most five controls in tab
                    // order, selecting the first selectable one whose Left is within 5 px of the
                    // sender's. For example, a sender at Left 120 skips a control at 300 and
                    // selects one at 118; if none of the five match, focus stays where it is.
                    for (int i = 1; i <= 5; i++)
                    {
                        tempctrl = ctrl.FindForm().GetNextControl(tempctrl, blNext);
                        if (tempctrl != null)
                        {
                            if (System.Math.Abs(tempctrl.Left - ctrl.Left) <= 5 &&
                                tempctrl.CanSelect)
                            {
                                tempctrl.Select();
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the box only at an edge with no selection. For example, with "abc" and the caret
        /// at 3, Right sends Tab, while the caret at 1 does nothing. The text box is checked before
        /// the masked box.
        /// </summary>
        private static void SendTab(TextBox txt1, MaskedTextBox mtb, bool blNext)
        {
            if (!blNext)
            {
                if (txt1 != null && string.IsNullOrEmpty(txt1.SelectedText)
                    && txt1.SelectionStart == 0)
                {
                    SendKeys.Send(@"+{TAB}");
                    ComboBoxDroppedDown(txt1, false);
                }
                else if (mtb != null && string.IsNullOrEmpty(mtb.SelectedText)
                    && mtb.SelectionStart == 0)
                {
                    SendKeys.Send(@"+{TAB}");
                    ComboBoxDroppedDown(mtb, false);
                }
            }
            else
            {
                if (txt1 != null && string.IsNullOrEmpty(txt1.SelectedText)
                    && txt1.SelectionStart == txt1.Text.Length)
                {
                    SendKeys.Send(@"{TAB}");
                    ComboBoxDroppedDown(txt1);
                }
                else if (mtb != null && string.IsNullOrEmpty(mtb.SelectedText)
                    && mtb.SelectionStart == mtb.Text.Length)
                {
                    SendKeys.Send(@"{TAB}");
                    ComboBoxDroppedDown(mtb);
                }
            }
        }

        /// <summary>
        /// 判定焦点下个控件是否为ComboBox，并下拉、关掉
        /// </summary>
        /// <param name="objsd">焦点下个控件</param>
        /// <param name="blNext">false when focus moves backward (Shift+Tab)</param>
        private static void ComboBoxDroppedDown(Control objsd, bool blNext = true)
        {
            // Walks in tab order the way focus moves, skipping hidden controls and those that are
            // not tab stops, and stops at the first visible tab stop. The walk ends without action
            // when GetNextControl returns null at the end of the order.
            while (true)
            {
                Control ctrl = objsd.FindForm().GetNextControl(objsd, blNext);
                if (ctrl == null) break;
                if (ctrl as ComboBox != null && ctrl.Visible && ctrl.TabStop)
                {
                    // A visible tab-stop combo box that is disabled, or whose Name ends in "bh",
                    // ends the search without being opened.
                    if (ctrl.Enabled && !ctrl.Name.EndsWith("bh"))
                        ((ComboBox)ctrl).DroppedDown = true;
                    break;
                }
                if (ctrl.Visible && ctrl.TabStop)
                    break;
                objsd = ctrl;
            }
        }

        /// <summary>
        /// 增加多行文本框的回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void EnterTab2(object sender, KeyEventArgs e)
        {
            // Enter without Ctrl moves on; Ctrl+Enter is left to the text box.
            if (!e.Alt && e.KeyCode == Keys.Return)
            {
                if (!e.Control)
                {
                    var txt = sender as TextBox;
                    if (!string.IsNullOrEmpty(txt.SelectedText))
                    {
                        // Moving the caret to the end collapses the selection, so the queued
                        // Backspace acts at the end of the text instead of deleting the selected
                        // part.
                        txt.SelectionStart = txt.Text.Length;
                    }
                    SendKeys.Send("{BACKSPACE}");
                    SendKeys.Send(@"{TAB}");
                    ComboBoxDroppedDown((Control)sender);
                }
            }
        }

        #endregion 控件相关
    }
}
