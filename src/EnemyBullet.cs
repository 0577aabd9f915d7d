/*
 * Defines an empty type with only a parameterless constructor and no fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sonic_Invaders
{
    class EnemyBullet
    {
        public EnemyBullet()
        {
           
        }

    }
}
