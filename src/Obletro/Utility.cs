using System.Collections.Generic;
using System.Drawing;
using NLog;

namespace Obletro
{
    /// <summary>
    /// Opens a DBManager connection for one lens query and closes it again, and turns the lens
    /// picture.
    /// </summary>
    static class Utility
    {
        public static QueryResult searchLenti(int brand, double cilindro, double sfero, short asse, Logger log)
        {
            DBManager db = new DBManager(log);
            db.dbConnect();
            try
            {
                return db.select(brand, cilindro, sfero, asse, log);
            }
            finally
            {
                db.dbClose();
            }
        }

        public static List<QueryResult> searchNeighbours(int brand, double cilindro, double sfero, short asse, Logger log)
        {
            DBManager db = new DBManager(log);
            db.dbConnect();
            try
            {
                return db.selectNeighbours(brand, cilindro, sfero, asse, log);
            }
            finally
            {
                db.dbClose();
            }
        }

        /// <summary>
        /// Returns a new image of the same size with the picture turned by angle degrees about its
        /// centre; the original image is left as it is.
        /// </summary>
        public static Image RotateImage(Image image, float angle)
        {
            Bitmap rotated = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(rotated))
            {
                g.TranslateTransform(image.Width / 2f, image.Height / 2f);
                g.RotateTransform(angle);
                g.TranslateTransform(-image.Width / 2f, -image.Height / 2f);
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return rotated;
        }
    }
}
