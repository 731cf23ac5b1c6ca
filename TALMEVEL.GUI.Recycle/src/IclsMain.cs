/*
 * One-method contract that callers use to open the recycle view.
 */
using TALMEVEL.Worker.Global;

namespace TALMEVEL.GUI.Recycle
{
    public interface IclsMain
    {
        /// <summary>
        /// clsMain opens the trash page in the default browser, signed in with the current token.
        /// </summary>
        void ShowRecycle();
    }
}
