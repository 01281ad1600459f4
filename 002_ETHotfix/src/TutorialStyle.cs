/*
 * String codes for tutorial step styles, covering clicks, drags, waits, window handling, stories
 * and dialogs. Each value is spelled the same as its constant name, and a string compared with ==
 * must match that spelling exactly, case included.
 */
namespace ETHotfix
{
    public class TutorialStyle
    {
        public const string AssignClick = "AssignClick";
        public const string AssignAreaClick = "AssignAreaClick";
        public const string Drag = "Drag";
        public const string ShowContent = "ShowContent";
        public const string ShowContentAndArea = "ShowContentAndArea";
        public const string WaitForSeconds = "WaitForSeconds";
        public const string Upload = "Upload";
        public const string OpenWindow = "OpenWindow";
        public const string CloseWindow = "CloseWindow";
        /// <summary>
        /// WaitWindowOpen and WaitWindowClose relate to OpenWindow and CloseWindow only by name;
        /// nothing here ties them together.
        /// </summary>
        public const string WaitWindowOpen = "WaitWindowOpen";
        public const string WaitWindowClose = "WaitWindowClose";
        public const string ExecuteAction = "ExecuteAction";
        public const string Custom = "Custom";
        public const string Story = "Story";
        public const string SetData = "SetData";
        public const string DialogOptions = "DialogOptions";
        public const string ShowDialogEx = "ShowDialogEx";
    }
}
