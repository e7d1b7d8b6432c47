/*
 * Checks how TTT scores nine cells: 1 for a line of circles, -1 for crosses, 0 for a full board
 * without a line, 2 while still open.
 */
using WindowsGame1;
using Xunit;

public class TTTTests
{
    static int Result(string cells)
    {
        TTT board = new TTT(0, 0);
        // Copies nine characters, row by row, into oxlist; a shorter string throws.
        cells.CopyTo(0, board.oxlist, 0, 9);
        board.wintieloss();
        return board.result;
    }

    [Fact]
    public void WinTieLossRules()
    {
        Assert.Equal(1, Result("ooo x  x "));
        Assert.Equal(-1, Result("x o xo  x"));
        Assert.Equal(0, Result("xoxxoooxx"));
        Assert.Equal(2, Result("o   x    "));
    }
}
