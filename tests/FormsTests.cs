/*
 * xUnit tests of the message-box helpers, the exception wrapper and the DataGridView row-number
 * painter. Answer answers dialogs in place of a user: while the tested code blocks, it polls the
 * open forms on a timer. It sets the chosen result on the first form it finds and returns that
 * form's title.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxShowSpace;
using Xunit;

/// <summary>
/// 对话框与表格的测试放在同一类中，不会同时运行
/// </summary>
public class FormsTests
{
    /// <summary>
    /// 运行act，以result回答其间弹出的对话框，返回对话框的标题
    /// </summary>
    private static List<string> Answer(DialogResult result, Action act)
    {
        var titles = new List<string>();
        using (var timer = new Timer { Interval = 50 })
        {
            // A Windows Forms timer ticks on this thread's message loop, so ticks arrive only
            // while something inside act is pumping messages.
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    // Stopping after the first answer means titles holds at most one entry, and
                    // later dialogs in act go unanswered.
                    timer.Stop();
                    titles.Add(Application.OpenForms[0].Text);
                    Application.OpenForms[0].DialogResult = result;
                }
            };
            timer.Start();
            act();
        }
        return titles;
    }

    [Fact]
    public void TryCatchShowsWarningInsteadOfThrowing()
    {
        bool ran = false;
        Assert.Empty(Answer(DialogResult.OK, () => TryCatch.ToDo(() => ran = true)));
        Assert.True(ran);
        Assert.Equal(new[] { "警告" }, Answer(DialogResult.OK, () => TryCatch.ToDo(() => { throw new Exception("x"); })));
    }

    [Fact]
    public void ShowQuestionIsTrueOnlyForYes()
    {
        bool answer = false;
        Answer(DialogResult.Yes, () => answer = MessageBoxShow.ShowQuestion("?"));
        Assert.True(answer);
        Answer(DialogResult.No, () => answer = MessageBoxShow.ShowQuestion("?"));
        Assert.False(answer);
    }

    [Fact]
    public void PostPaintDrawsRowNumberAtRightOfHeader()
    {
        using (var grid = new DataGridView { RowHeadersWidth = 60 })
        using (var bitmap = new Bitmap(60, 20))
        using (var graphics = Graphics.FromImage(bitmap))
        {
            graphics.Clear(Color.White);
            var bounds = new Rectangle(0, 0, 60, 20);
            DataGridViewRowPostPaint.PostPaint(grid, new DataGridViewRowPostPaintEventArgs(grid, graphics, bounds, bounds, 8,
                DataGridViewElementStates.None, "", grid.RowHeadersDefaultCellStyle, false, false));
            // Pixel index i maps to x = i % 60 and y = i / 60, so 125 is (5, 2). Only the x of
            // dark pixels is kept, and a minimum of 30 puts all drawing in the right half.
            var dark = Enumerable.Range(0, 60 * 20).Where(i => bitmap.GetPixel(i % 60, i / 60).GetBrightness() < 0.5f).Select(i => i % 60).ToList();
            Assert.NotEmpty(dark);
            Assert.True(dark.Min() >= 30);
        }
    }
}
