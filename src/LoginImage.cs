using System;
using System.Drawing;
using System.Windows.Forms;

namespace HovedOpgave
{
    class LoginImage
    {
        Random rnd;
        string displayrnd;

        #region LoginImage

        #region Creatimage
        public Bitmap CreateImage()
        {
            //Width & height variabler
            float width = 100;
            float height = 30;

            rnd = new Random();
            char[] digits = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'X', 'W', 'Z', 'Y' };
            char[] chars = new char[5];

            for (int i = 0; i < chars.Length; i++)
                chars[i] = digits[rnd.Next(digits.Length)];

            displayrnd = new string(chars);

            //default bitmap 
            //1. bitmap width
            //2. height
            Bitmap bitImg = new Bitmap((int)width, (int)height);

            //Graphics object
            Graphics graImg = Graphics.FromImage(bitImg);

            //Fill image rectangle by specific color AND Set the background color of the image

            using (SolidBrush hvid = new SolidBrush(Color.White))
                graImg.FillRectangle(hvid, 0, 0, width, height);

            //Mappings characters in image

            //Calculate the character width
            float charWidth = width / chars.Length;


            //Place the every 'chars[i]' by 'graphics.DrawString' at certain points
            for (int i = 0; i < chars.Length; i++)
            {

                float x = i * charWidth + rnd.Next(5);
                float y = rnd.Next(8) + 3;
                int fontsize = 11 + rnd.Next(5);

                using (Font font = new Font("verdana", fontsize, FontStyle.Bold))
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(1, 50, 74)))
                    graImg.DrawString("" + chars[i], font, brush, x, y);
            }
            graImg.Dispose();
            //Scramble the image
            ScrambleImage(bitImg, 200);

            return bitImg;


        }
        #endregion


        public string ReturnRND()
        {
            return displayrnd;
        }


         private void ScrambleImage(Bitmap image, int times)
        {
            //Graphics of image
            Graphics sourceG = Graphics.FromImage(image);
            //mapping the source image behind the image items
            for (int i = 0; i < times; i++)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(20, 1, 66, 94)))
                    sourceG.FillEllipse(brush, rnd.Next(image.Width), rnd.Next(image.Height), 5, 5);

                using (SolidBrush brush = new SolidBrush(Color.FromArgb(1, 66, 94)))
                    sourceG.FillRectangle(brush, rnd.Next(image.Width), rnd.Next(image.Height), 1, 1);
            }

            //10 lines for the background image
            for (int i = 0; i < 10; i++)
            {
                //line point1 and point2
                Point p1 = new Point(rnd.Next(image.Width), rnd.Next(image.Height));
                Point p2 = new Point(rnd.Next(image.Width), rnd.Next(image.Height));
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(1, 66, 94)))
                using (Pen pen = new Pen(brush, 1))
                    sourceG.DrawLine(pen, p1, p2);
                //draw the lines(consider the two points)

            }
            sourceG.Dispose();

        }



        #endregion 











    }
}
