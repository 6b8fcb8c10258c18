using System.Collections.Generic;
using System.Linq;

namespace BrasaVel.UnitTests
{
    /// <summary>
    /// Members take implicit values from their position, so inserting or reordering one changes the
    /// stored numbers of all that follow.
    /// </summary>
    enum DeleteType
    {
        //
        // Summary:
        //     CloudSave passed from server for delete unit test
        CloudSave,
        //
        // Summary:
        //     SubAccount passed from server for delete unit test
        SubAccount,
        //
        // Summary:
        //     DisplayName passed from server for delete unit test
        DisplayName,
        //
        // Summary:
        //     FriendCode passed from server for delete unit test
        FriendCode,
        //
        // Summary:
        //     CloudSave, SubAccount passed from server for delete unit test
        CloudSave_SubAccount,
        //
        // Summary:
        //     CloudSave, DisplayName passed from server for delete unit test
        CloudSave_DisplayName,
        //
        // Summary:
        //     CloudSave, FriendCode passed from server for delete unit test
        CloudSave_FriendCode,
        //
        // Summary:
        //     SubAccount, CloudSave passed from server for delete unit test
        SubAccount_CloudSave,
        //
        // Summary:
        //     SubAccount, DisplayName passed from server for delete unit test
        SubAccount_DisplayName,
        //
        // Summary:
        //     SubAccount, FriendCode passed from server for delete unit test
        SubAccount_FriendCode,
        //
        // Summary:
        //     DisplayName, CloudSave passed from server for delete unit test
        DisplayName_CloudSave,
        //
        // Summary:
        //     DisplayName, SubAccount passed from server for delete unit test
        DisplayName_SubAccount,
        //
        // Summary:
        //     DisplayName, FriendCode passed from server for delete unit test
        DisplayName_FriendCode,
        //
        // Summary:
        //     FriendCode, CloudSave passed from server for delete unit test
        FriendCode_CloudSave,
        //
        // Summary:
        //     FriendCode, SubAccount passed from server for delete unit test
        FriendCode_SubAccount,
        //
        // Summary:
        //     FriendCode, DisplayName passed from server for delete unit test
        FriendCode_DisplayName,
        //
        // Summary:
        //     CloudSave, SubAccount, DisplayName passed from server for delete unit test
        CloudSave_SubAccount_DisplayName,
        //
        // Summary:
        //     CloudSave, SubAccount, FriendCode passed from server for delete unit test
        CloudSave_SubAccount_FriendCode,
        //
        // Summary:
        //     CloudSave, DisplayName, SubAccount passed from server for delete unit test
        CloudSave_DisplayName_SubAccount,
        //
        // Summary:
        //     CloudSave, DisplayName, FriendCode passed from server for delete unit test
        CloudSave_DisplayName_FriendCode,
        //
        // Summary:
        //     CloudSave, FriendCode, SubAccount passed from server for delete unit test
        CloudSave_FriendCode_SubAccount,
        //
        // Summary:
        //     CloudSave, FriendCode, DisplayName passed from server for delete unit test
        CloudSave_FriendCode_DisplayName,
        //
        // Summary:
        //     SubAccount, CloudSave, DisplayName passed from server for delete unit test
        SubAccount_CloudSave_DisplayName,
        //
        // Summary:
        //     SubAccount, CloudSave, FriendCode passed from server for delete unit test
        SubAccount_CloudSave_FriendCode,
        //
        // Summary:
        //     SubAccount, DisplayName, CloudSave passed from server for delete unit test
        SubAccount_DisplayName_CloudSave,
        //
        // Summary:
        //     SubAccount, DisplayName, FriendCode passed from server for delete unit test
        SubAccount_DisplayName_FriendCode,
        //
        // Summary:
        //     SubAccount, FriendCode, CloudSave passed from server for delete unit test
        SubAccount_FriendCode_CloudSave,
        //
        // Summary:
        //     SubAccount, FriendCode, DisplayName passed from server for delete unit test
        SubAccount_FriendCode_DisplayName,
        //
        // Summary:
        //     DisplayName, CloudSave, SubAccount passed from server for delete unit test
        DisplayName_CloudSave_SubAccount,
        //
        // Summary:
        //     DisplayName, CloudSave, FriendCode passed from server for delete unit test
        DisplayName_CloudSave_FriendCode,
        //
        // Summary:
        //     DisplayName, SubAccount, CloudSave passed from server for delete unit test
        DisplayName_SubAccount_CloudSave,
        //
        // Summary:
        //     DisplayName, SubAccount, FriendCode passed from server for delete unit test
        DisplayName_SubAccount_FriendCode,
        //
        // Summary:
        //     DisplayName, FriendCode, CloudSave passed from server for delete unit test
        DisplayName_FriendCode_CloudSave,
        //
        // Summary:
        //     DisplayName, FriendCode, DisplayName passed from server for delete unit test
        DisplayName_FriendCode_DisplayName,
        //
        // Summary:
        //     FriendCode, CloudSave, SubAccount passed from server for delete unit test
        FriendCode_CloudSave_SubAccount,
        //
        // Summary:
        //     FriendCode, CloudSave, DisplayName passed from server for delete unit test
        FriendCode_CloudSave_DisplayName,
        //
        // Summary:
        //     FriendCode, SubAccount, CloudSave passed from server for delete unit test
        FriendCode_SubAccount_CloudSave,
        //
        // Summary:
        //     FriendCode, SubAccount, DisplayName passed from server for delete unit test
        FriendCode_SubAccount_DisplayName,
        //
        // Summary:
        //     FriendCode, DisplayName, CloudSave passed from server for delete unit test
        FriendCode_DisplayName_CloudSave,
        //
        // Summary:
        //     FriendCode, DisplayName, SubAccount passed from server for delete unit test
        FriendCode_DisplayName_SubAccount,
        //
        // Summary:
        //     CloudSave, SubAccount, DisplayName, FriendCode passed from server for delete unit
        //     test
        CloudSave_SubAccount_DisplayName_FriendCode,
        //
        // Summary:
        //     CloudSave, SubAccount, FriendCode, DisplayName passed from server for delete unit
        //     test
        CloudSave_SubAccount_FriendCode_DisplayName,
        //
        // Summary:
        //     CloudSave, DisplayName, SubAccount, FriendCode passed from server for delete unit
        //     test
        CloudSave_DisplayName_SubAccount_FriendCode,
        //
        // Summary:
        //     CloudSave, DisplayName, FriendCode, SubAccount passed from server for delete unit
        //     test
        CloudSave_DisplayName_FriendCode_SubAccount,
        //
        // Summary:
        //     CloudSave, FriendCode, SubAccount, DisplayName passed from server for delete unit
        //     test
        CloudSave_FriendCode_SubAccount_DisplayName,
        //
        // Summary:
        //     CloudSave, FriendCode, DisplayName, SubAccount passed from server for delete unit
        //     test
        CloudSave_FriendCode_DisplayName_SubAccount,
        //
        // Summary:
        //     SubAccount, CloudSave, DisplayName, FriendCode passed from server for delete unit
        //     test
        SubAccount_CloudSave_DisplayName_FriendCode,
        //
        // Summary:
        //     SubAccount, CloudSave, FriendCode, DisplayName passed from server for delete unit
        //     test
        SubAccount_CloudSave_FriendCode_DisplayName,
        //
        // Summary:
        //     SubAccount, DisplayName, CloudSave, FriendCode passed from server for delete unit
        //     test
        SubAccount_DisplayName_CloudSave_FriendCode,
        //
        // Summary:
        //     SubAccount, DisplayName, FriendCode, CloudSave passed from server for delete unit
        //     test
        SubAccount_DisplayName_FriendCode_CloudSave,
    }


    /// <summary>
    /// None stands for no event.
    /// </summary>
    enum DeleteEventType
    {
        CloudSave,
        SubAccount,
        DisplayName,
        None
    }

    internal class DeleteTestEventsGenerator
    {
        private static List<DeleteEventType> GenerateEvents(DeleteType type)
        {
            List<DeleteEventType> resp = new List<DeleteEventType>();

            return resp;

        }
    }
}
