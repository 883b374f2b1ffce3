/*
 * A black text overlay at (10, 10) showing wave, score and kills. Callers set the three counters
 * through properties. Update rebuilds the three-line text from them every frame.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace Arkanoid
{
    class Score : TextGameObject
    {
        private int score;
        private int wave;
        private int enemyKills;

        public int EnemyKills
        {
            get
            {
                return enemyKills;
            }
            set
            {
                this.enemyKills = value;
            }
        }

        public int GameWave
        {
            get
            {
                return this.wave;
            }
            set
            {
                this.wave = value;
            }
        }

        public int GameScore
        {
            get
            {
                return this.score;
            }
            set
            {
                this.score = value;
            }
        }

        public Score() : base("Fonts/GameFont")
        {
            Reset();
            // Reset runs before the increment, so its text still reads wave 0 until the first
            // Update shows wave 1.
            GameWave = GameWave + 1;

        }

        public override void Reset()
        {
            // Reset never clears the counters; it only restores colour, position and text.
            base.Reset();
            this.Color = Color.Black;
            this.position = new Vector2(10, 10);
            this.text = "Wave: " + GameWave.ToString() + "\r\nscore: " + GameScore.ToString() + "\r\nKills: " + EnemyKills.ToString();


        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            this.text = "Wave: " + GameWave.ToString() + "\r\nscore: " + GameScore.ToString() + "\r\nKills: " + EnemyKills.ToString();
        }


    }
}
