using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    public class G2D_Line
    {
        RenderTarget2D aTexture;


        public G2D_Line(Game game)
        {
            aTexture = new RenderTarget2D(game.GraphicsDevice, 1, 1);
            game.GraphicsDevice.SetRenderTarget(aTexture);
            game.GraphicsDevice.Clear(Color.White);
            game.GraphicsDevice.SetRenderTarget(null);

        }

        public void DrawLine(SpriteBatch spriteBatch, Vector2 p1, Vector2 p2, float thick, Color color)
        {
            float dX = p2.X - p1.X;
            float dY = p2.Y - p1.Y;
            float dis = (float)Math.Sqrt(dX * dX + dY * dY);
            float angle = (float)Math.Atan2(dY, dX);
            spriteBatch.Draw(aTexture, p1, null, color, angle, new Vector2(0, 0.5f), new Vector2(dis, thick), SpriteEffects.None, 1f);
        }

    }

    class TTT
    {
        public Point drawpoint;
        public char[] oxlist = new char[9];
        public int result;//1--o 0--tie -1--x 2--no
        public TTT(int x, int y)
        {
            for (int i = 0; i < 9; i++)
                oxlist[i] = ' ';
            drawpoint = new Point(x, y);
            result = 2;
        }
        bool notwork(int i, int j, int k)
        {
            bool ifalmostxwork, ifalmostowork;
            ifalmostowork = (oxlist[i] != 'x' && oxlist[j] != 'x' && oxlist[k] != 'x') ? false : true;
            ifalmostxwork = (oxlist[i] != 'o' && oxlist[j] != 'o' && oxlist[k] != 'o') ? false : true;
            if (ifalmostxwork && ifalmostowork)
                return true;
            return false;
        }


        public void wintieloss()
        {
            if (oxlist[0] == 'o' && oxlist[1] == 'o' && oxlist[2] == 'o' ||
                 oxlist[3] == 'o' && oxlist[4] == 'o' && oxlist[5] == 'o' ||
                 oxlist[6] == 'o' && oxlist[7] == 'o' && oxlist[8] == 'o' ||
                 oxlist[0] == 'o' && oxlist[3] == 'o' && oxlist[6] == 'o' ||
                 oxlist[1] == 'o' && oxlist[4] == 'o' && oxlist[7] == 'o' ||
                 oxlist[2] == 'o' && oxlist[5] == 'o' && oxlist[8] == 'o' ||
                 oxlist[0] == 'o' && oxlist[4] == 'o' && oxlist[8] == 'o' ||
                 oxlist[2] == 'o' && oxlist[4] == 'o' && oxlist[6] == 'o')
                result = 1;

            if (oxlist[0] == 'x' && oxlist[1] == 'x' && oxlist[2] == 'x' ||
                 oxlist[3] == 'x' && oxlist[4] == 'x' && oxlist[5] == 'x' ||
                 oxlist[6] == 'x' && oxlist[7] == 'x' && oxlist[8] == 'x' ||
                 oxlist[0] == 'x' && oxlist[3] == 'x' && oxlist[6] == 'x' ||
                 oxlist[1] == 'x' && oxlist[4] == 'x' && oxlist[7] == 'x' ||
                 oxlist[2] == 'x' && oxlist[5] == 'x' && oxlist[8] == 'x' ||
                 oxlist[0] == 'x' && oxlist[4] == 'x' && oxlist[8] == 'x' ||
                 oxlist[2] == 'x' && oxlist[4] == 'x' && oxlist[6] == 'x')
                result = -1;

            if (notwork(0, 1, 2) && notwork(3, 4, 5) && notwork(6, 7, 8) &&
                notwork(0, 3, 6) && notwork(1, 4, 7) && notwork(2, 5, 8) &&
                notwork(0, 4, 8) && notwork(2, 4, 6))
                result = 0;
        }
    }

#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
#endif
}
