using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using WindowsGame1;
using Xunit;

/// <summary>
/// Runs the built game as a player does, in the display that the README's test command gives:
/// the real mouse through xdotool, the window's pixels through xwd, and the game's console trace.
/// </summary>
public class GameTests
{
    const int Blue = 0x0000ff, Red = 0xff0000, Black = 0x000000;
    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

    sealed class Game : IDisposable
    {
        readonly Process process;
        readonly List<string> trace = new List<string>();
        readonly string window;

        public Game()
        {
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "WindowsGame1"))
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            process = Process.Start(info);
            process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null)
                    lock (trace)
                        trace.Add(e.Data);
            };
            process.BeginOutputReadLine();
            try
            {
                window = Run("timeout", "30 xdotool search --sync --onlyvisible --pid " + process.Id + " --name ^Extend.Tic-Tac-Toe$").Trim();
                // The first frame drawn shows the grid: thick red lines between the boards, thin
                // black lines between the cells.
                WaitFor(() => Pixel(150, 20) == Red, "the grid was not drawn");
                Assert.Equal(Black, Pixel(50, 20));
                Assert.Equal(Black, Pixel(20, 100));
                Assert.Contains("Geometry: 450x450", Run("xdotool", "getwindowgeometry " + window));
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>Presses at x,y and, unless the press is to be ignored, waits for the cross that answers it.</summary>
        public void Press(int x, int y, double seconds = 0.15, bool ignored = false)
        {
            int crosses = Crosses().Count;
            // The game reads the button once a frame, so the press and the release after it are
            // each held for longer than a frame.
            Run("xdotool", FormattableString.Invariant($"mousemove --window {window} {x} {y} mousedown 1 sleep {seconds} mouseup 1 sleep 0.15"));
            if (!ignored)
                WaitFor(() => Crosses().Count > crosses, "no cross after the press at " + x + "," + y);
        }

        public List<string> Trace()
        {
            lock (trace)
                return new List<string>(trace);
        }

        /// <summary>The cells of the crosses in the trace's lines "叉叉{X:x Y:y}//board".</summary>
        public List<(int X, int Y, int Board)> Crosses()
        {
            return Trace().Select(l => Regex.Match(l, @"^叉叉\{X:(\d+) Y:(\d+)\}//(\d)$")).Where(m => m.Success)
                .Select(m => (int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value))).ToList();
        }

        /// <summary>The colour at x,y of the window, read from an xwd screenshot in ZPixmap format.</summary>
        public int Pixel(int x, int y)
        {
            byte[] xwd = Screenshot();
            Func<int, int> field = i => (xwd[i * 4] << 24) | (xwd[i * 4 + 1] << 16) | (xwd[i * 4 + 2] << 8) | xwd[i * 4 + 3];
            int offset = field(0) + field(19) * 12 + y * field(12) + x * field(11) / 8;
            int pixel = field(7) == 0 ? BitConverter.ToInt32(xwd, offset)
                : (xwd[offset] << 24) | (xwd[offset + 1] << 16) | (xwd[offset + 2] << 8) | xwd[offset + 3];
            return pixel & 0xffffff;
        }

        public void WaitFor(Func<bool> condition, string failure)
        {
            DateTime end = DateTime.Now + Timeout;
            while (!condition())
            {
                Assert.True(DateTime.Now < end && !process.HasExited, failure);
                Thread.Sleep(200);
            }
        }

        byte[] Screenshot()
        {
            using (Process xwd = Process.Start(new ProcessStartInfo("xwd", "-silent -id " + window) { RedirectStandardOutput = true }))
            using (MemoryStream image = new MemoryStream())
            {
                xwd.StandardOutput.BaseStream.CopyTo(image);
                xwd.WaitForExit();
                return image.ToArray();
            }
        }

        static string Run(string file, string arguments)
        {
            using (Process tool = Process.Start(new ProcessStartInfo(file, arguments) { RedirectStandardOutput = true }))
            {
                string output = tool.StandardOutput.ReadToEnd();
                tool.WaitForExit();
                Assert.Equal(0, tool.ExitCode);
                return output;
            }
        }

        public void Dispose()
        {
            process.Kill(true);
            process.WaitForExit();
        }
    }

    [Fact]
    public void HeldPressPlacesOneCircleAndOneCross()
    {
        using (Game game = new Game())
        {
            // Cell 150,50: the fourth cell of board 2, UM, whose cells the trace prints.
            game.Press(173, 62, 0.5);
            List<string> trace = game.Trace();
            Assert.Equal(new[] { " //4", " //4", " //4", "o//4", " //4", " //4", " //4", " //4", " //4" }, trace.Take(9));
            (int x, int y, int board) = Assert.Single(game.Crosses());
            Assert.Equal(4, board);
            Assert.InRange(x, 0, 100);
            Assert.InRange(y, 150, 250);
            Assert.Equal(0, x % 50 + y % 50);
            game.WaitFor(() => game.Pixel(x + 25, y + 25) == Red, "the cross was not drawn");
            Assert.Equal(Blue, game.Pixel(175, 75));

            // Had the held button, or a press on the used cell, placed more, their crosses would
            // stand before this one's.
            game.Press(173, 62, ignored: true);
            game.Press(25, 25);
            Assert.Equal(2, game.Crosses().Count);
        }
    }

    [Fact]
    public void NinePressesWinBoardsOneToThreeAndTheGame()
    {
        using (Game game = new Game())
        {
            for (int c = 0; c < 9; c++)
                game.Press(25 + 50 * c, 75);
            List<(int X, int Y, int Board)> crosses = game.Crosses();
            Assert.Equal(9, crosses.Count);
            for (int c = 0; c < 9; c++)
            {
                // Cell c % 3 + 4 of its board sends the cross to the board of that number, one of
                // the middle row.
                Assert.Equal(c % 3 + 4, crosses[c].Board);
                Assert.Equal((c % 3, 1), (crosses[c].X / 150, crosses[c].Y / 150));
            }
            Assert.Equal(9, crosses.Select(p => (p.X, p.Y)).Distinct().Count());
            // Board 9 holds no mark: only the whole-window circle of the won game colours it.
            game.WaitFor(() => game.Pixel(375, 375) == Blue, "the game's circle did not cover board 9");

            // Circles in the free cells of decided boards send crosses alone into boards 4 to 9,
            // until crosses win each of them; then no board is open and a press changes nothing.
            List<(int X, int Y)> circles = Enumerable.Range(0, 9).Select(c => (50 * c, 50)).ToList();
            while (true)
            {
                Dictionary<(int X, int Y), char> marks = circles.ToDictionary(p => p, p => 'o');
                foreach ((int x, int y, int board) in game.Crosses())
                    marks.Add((x, y), 'x');
                int[] results = Enumerable.Range(0, 9).Select(b =>
                {
                    TTT board = new TTT(0, 0);
                    board.oxlist = Cells(b).Select(p => marks.GetValueOrDefault(p, ' ')).ToArray();
                    board.wintieloss();
                    return board.result;
                }).ToArray();
                Assert.Equal(new[] { 1, 1, 1 }, results.Take(3));
                (int X, int Y) cell = Enumerable.Range(0, 9).Where(b => results[b] != 2).SelectMany(Cells).First(p => !marks.ContainsKey(p));
                if (results.All(r => r != 2))
                {
                    int lines = game.Trace().Count;
                    game.Press(cell.X + 25, cell.Y + 25, ignored: true);
                    Thread.Sleep(1000);
                    Assert.Equal(lines, game.Trace().Count);
                    break;
                }
                game.Press(cell.X + 25, cell.Y + 25);
                circles.Add(cell);
            }
        }
    }

    [Fact]
    public void CrossAimedAtAFullTiedBoardGoesToAnOpenOne()
    {
        using (Game game = new Game())
        {
            // Circles in cells 1, 3, 4, 8 and 9 of board 5 send their crosses to other boards.
            foreach (int k in new[] { 0, 2, 3, 7, 8 })
                game.Press(175 + k % 3 * 50, 175 + k / 3 * 50);
            // A press in the centre of another board aims the cross at board 5: four of them fill
            // its cells 2, 5, 6 and 7, a tie, and the fifth finds it full.
            List<(int X, int Y)> centres = new[] { 0, 1, 2, 3, 5, 6, 7, 8 }.Select(b => Cells(b).ElementAt(4)).ToList();
            for (int n = 0; n < 5; n++)
            {
                (int x, int y) = centres.First(c => !game.Crosses().Any(p => (p.X, p.Y) == c));
                centres.Remove((x, y));
                game.Press(x + 25, y + 25);
            }
            List<(int X, int Y, int Board)> crosses = game.Crosses();
            Assert.Equal(new[] { (150, 250), (200, 150), (200, 200), (250, 200) }, crosses.Skip(5).Take(4).Select(p => (p.X, p.Y)).OrderBy(p => p));
            Assert.NotEqual(5, crosses[9].Board);
        }
    }

    /// <summary>The top-left corners of the nine cells of board b, 0 to 8, row by row.</summary>
    static IEnumerable<(int X, int Y)> Cells(int b)
    {
        return Enumerable.Range(0, 9).Select(k => (b % 3 * 150 + k % 3 * 50, b / 3 * 150 + k / 3 * 50));
    }
}
