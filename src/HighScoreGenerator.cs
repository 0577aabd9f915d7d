using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sonic_Invaders
{
    /// <summary>
    /// Owns the high-score table: the ten best entries, best first, kept in a text file with one
    /// entry a line, the score and then the name.
    /// </summary>
    class HighScoreGenerator
    {
        private List<KeyValuePair<string, long>> lHighScores;
        private string sFile;

        /// <summary>
        /// Reads the table from sFileIn; a missing file is an empty table.
        /// </summary>
        public HighScoreGenerator(string sFileIn)
        {
            sFile = sFileIn;
            lHighScores = new List<KeyValuePair<string, long>>();

            if (File.Exists(sFile))
            {
                foreach (string sLine in File.ReadAllLines(sFile))
                {
                    // The name may hold spaces, so only the first one ends the score.
                    string[] sParts = sLine.Split(new char[] { ' ' }, 2);
                    lHighScores.Add(new KeyValuePair<string, long>(sParts[1], long.Parse(sParts[0])));
                }
            }
        }

        public List<KeyValuePair<string, long>> GetList() { return lHighScores; }

        /// <summary>
        /// The entry goes below every score at least as high; the best ten stay and are written to
        /// the file.
        /// </summary>
        public void AddScore(string sName, long lScore)
        {
            int iIndex = lHighScores.FindIndex(hs => hs.Value < lScore);
            if (iIndex < 0)
                iIndex = lHighScores.Count;
            lHighScores.Insert(iIndex, new KeyValuePair<string, long>(sName, lScore));

            if (lHighScores.Count > 10)
                lHighScores.RemoveRange(10, lHighScores.Count - 10);

            List<string> lLines = new List<string>();
            foreach (KeyValuePair<string, long> hs in lHighScores)
                lLines.Add(hs.Value + " " + hs.Key);
            File.WriteAllLines(sFile, lLines);
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont sfFont)
        {
            spriteBatch.Begin();
            for (int i = 0; i < lHighScores.Count; i++)
            {
                spriteBatch.DrawString(sfFont, (i + 1) + ". " + lHighScores[i].Key, new Vector2(250, 70 + i * 30), Color.White);
                spriteBatch.DrawString(sfFont, lHighScores[i].Value.ToString(), new Vector2(500, 70 + i * 30), Color.White);
            }
            spriteBatch.End();
        }
    }
}
