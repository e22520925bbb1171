/*
 * Reads the live state of keyboard keys through two user32 calls. The asynchronous key state
 * supplies the pressed flag and the thread key state supplies the toggle flag. Both are merged
 * into a KeyStates bit set, which IsKeyDown, IsKeyToggled and KeysDown then test.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorraTo
{
  public class Keyboard
  {
    /// <summary>
    /// Flag values, so Down and Toggled can both be set, giving 3.
    /// </summary>
    public enum KeyStates { None = 0, Down = 1, Toggled = 2 }

    [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
    private static extern short GetAsyncKeyState(int keyCode);

    [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true, EntryPoint = "GetKeyState")]
    private static extern short GetKeyStateNative(int keyCode);

    public static KeyStates GetKeyState(Keys Key)
    {
      KeyStates state = KeyStates.None;

      short retVal = GetAsyncKeyState((int)Key);

      //If the high-order bit is 1, the key is down
      //otherwise, it is up.
      if ((retVal & 0x8000) == 0x8000)
        state |= KeyStates.Down;

      //If the low-order bit is 1, the key is toggled.
      if ((GetKeyStateNative((int)Key) & 1) == 1)
        state |= KeyStates.Toggled;

      return state;
    }

    public static bool IsKeyDown(Keys Key)
    {
      return (GetKeyState(Key) & KeyStates.Down) != 0;
    }

    public static bool IsKeyToggled(Keys Key)
    {
      return (GetKeyState(Key) & KeyStates.Toggled) != 0;
    }

    /// <summary>
    /// Returns true only when every listed key is down; a null or empty array gives false.
    /// </summary>
    public static bool KeysDown(Keys[] Keys)
    {
      if ((Keys != null) && (Keys.Length > 0))
      {
        bool Result = true;
        foreach (Keys Key in Keys)
          if (!Keyboard.IsKeyDown(Key)) Result = false;
        return Result;
      }
      else
        return false;
    }
  }
}
