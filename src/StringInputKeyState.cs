/*
 * Turns keyboard input into edits of a text string one call at a time, with a trailing '|' cursor.
 * The caller passes the current keyboard state and the string this method returned last time. The
 * method strips the cursor, applies at most one newly pressed key and adds the cursor back. The
 * static previous state is shared by every caller, so each frame should make just one call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sonic_Invaders
{
    static class StringInputKeystate
    {
        /// <summary>
        /// The keys down at the last call: a key types once a press, not while it is held.
        /// </summary>
        static KeyboardState ksOldState = Keyboard.GetState();

        public static string UpdateString(KeyboardState ksState, string sCurrentString)
        {
            string sReturn = sCurrentString;
            // Keeps only keys that are down now but were up at the previous call, so holding A
            // across three calls adds A once.
            KeyboardState ksPressed = new KeyboardState(Array.FindAll(ksState.GetPressedKeys(), kKey => ksOldState.IsKeyUp(kKey)));
            // Stores the full current state, not the filtered one, so held keys stay filtered out
            // until released.
            ksOldState = ksState;
            ksState = ksPressed;
            // Removes the cursor added by the last call; TrimEnd drops every trailing '|', so
            // "AB|" becomes "AB".
            sReturn = sReturn.TrimEnd(new char[] { '|' });

            // The checks form one else-if chain, so when several keys go down together only the
            // first in this order counts: A and B pressed at once give just A.
            if (ksState.IsKeyDown(Keys.A))
                sReturn += "A";
            else if (ksState.IsKeyDown(Keys.B))
                sReturn += "B";
            else if (ksState.IsKeyDown(Keys.C))
                sReturn += "C";
            else if (ksState.IsKeyDown(Keys.D))
                sReturn += "D";
            else if (ksState.IsKeyDown(Keys.E))
                sReturn += "E";
            else if (ksState.IsKeyDown(Keys.F))
                sReturn += "F";
            else if (ksState.IsKeyDown(Keys.G))
                sReturn += "G";
            else if (ksState.IsKeyDown(Keys.H))
                sReturn += "H";
            else if (ksState.IsKeyDown(Keys.I))
                sReturn += "I";
            else if (ksState.IsKeyDown(Keys.J))
                sReturn += "J";
            else if (ksState.IsKeyDown(Keys.K))
                sReturn += "K";
            else if (ksState.IsKeyDown(Keys.L))
                sReturn += "L";
            else if (ksState.IsKeyDown(Keys.M))
                sReturn += "M";
            else if (ksState.IsKeyDown(Keys.N))
                sReturn += "N";
            else if (ksState.IsKeyDown(Keys.O))
                sReturn += "O";
            else if (ksState.IsKeyDown(Keys.P))
                sReturn += "P";
            else if (ksState.IsKeyDown(Keys.Q))
                sReturn += "Q";
            else if (ksState.IsKeyDown(Keys.R))
                sReturn += "R";
            else if (ksState.IsKeyDown(Keys.S))
                sReturn += "S";
            else if (ksState.IsKeyDown(Keys.T))
                sReturn += "T";
            else if (ksState.IsKeyDown(Keys.U))
                sReturn += "U";
            else if (ksState.IsKeyDown(Keys.V))
                sReturn += "V";
            else if (ksState.IsKeyDown(Keys.W))
                sReturn += "W";
            else if (ksState.IsKeyDown(Keys.X))
                sReturn += "X";
            else if (ksState.IsKeyDown(Keys.Y))
                sReturn += "Y";
            else if (ksState.IsKeyDown(Keys.Z))
                sReturn += "Z";
            //Numbers
            else if (ksState.IsKeyDown(Keys.D1))
                sReturn += "1";
            else if (ksState.IsKeyDown(Keys.D2))
                sReturn += "2";
            else if (ksState.IsKeyDown(Keys.D3))
                sReturn += "3";
            else if (ksState.IsKeyDown(Keys.D4))
                sReturn += "4";
            else if (ksState.IsKeyDown(Keys.D5))
                sReturn += "5";
            else if (ksState.IsKeyDown(Keys.D6))
                sReturn += "6";
            else if (ksState.IsKeyDown(Keys.D7))
                sReturn += "7";
            else if (ksState.IsKeyDown(Keys.D8))
                sReturn += "8";
            else if (ksState.IsKeyDown(Keys.D9))
                sReturn += "9";
            else if (ksState.IsKeyDown(Keys.D0))
                sReturn += "0";
            else if (ksState.IsKeyDown(Keys.Space))
                sReturn += " ";
            else if (ksState.IsKeyDown(Keys.Back))
            {
                // Guards the empty string, where Remove(-1) would throw; otherwise drops the last
                // character, so "AB" becomes "A".
                if (sReturn.Length > 0)
                    sReturn = sReturn.Remove(sReturn.Length - 1);
            }
            else if (ksState.IsKeyDown(Keys.Enter))
                PublicVars.sLocation = "Game";

            // Always appends the cursor, so an empty input returns "|" and "AB" after pressing C
            // returns "ABC|".
            return sReturn + "|";
        }


    }
}
