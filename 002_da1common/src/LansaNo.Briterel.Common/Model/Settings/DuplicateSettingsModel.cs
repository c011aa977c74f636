/*
 * Gets and sets the duplicate-confirmation item array by passing it straight to and from
 * UserSettings.DuplicateConfirm.
 */
using System;

namespace LansaNo.Briterel.Common.Model.Settings
{
    public class DuplicateSettingsModel
    {
        public String[] GetDuplicateConfirmItems()
        {
            return UserSettings.DuplicateConfirm;
        }
        public void SaveDuplicateConfirmItems(String[] duplicateConfirm)
        {
            UserSettings.DuplicateConfirm = duplicateConfirm;
        }
    }
}
