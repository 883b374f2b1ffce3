/*
 * Base for falling pickups. The position constructor passes an empty name, so no sprite loads, and
 * sets a downward velocity of 100. The name constructor only loads a sprite, and SetImage only
 * stores a string.
 */
using Microsoft.Xna.Framework;

namespace Arkanoid
{
    class PowerUp : SpriteGameObject
    {
        private string setImage;
        public PowerUp(string powerUpName) : base(powerUpName)
        {
            
        }

        public string SetImage
        {
            get
            {
                return setImage;
            }
            set
            {
                this.setImage = value;
            }
        }
        public PowerUp(Vector2 position) : base("")
        {
            this.position = position;
            velocity = new Vector2(0,100);
        }

       

    }
}
