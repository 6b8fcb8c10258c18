/*
 * Records one pending deletion: its kind plus the Pix and sub-account ids. DoTheseMatch tells
 * whether another request describes the same deletion.
 */
namespace BrasaVel.ServerQuery.DeletionRequests
{
    class DeleteRequest
    {

        public   string PixID;
        public   string SubAccountID;
        public DeleteRequest(TypeOfDeletion _typeOfDelete, string _PixID, string _SubAccountID)
        {

            PixID = _PixID;
            SubAccountID = _SubAccountID;
            typeOfDelete = _typeOfDelete;
        }

        /// <summary>
        /// The kinds must be equal; CloudSave compares PixID only, SubAccount compares both ids,
        /// and any other kind gives false.
        /// </summary>
        public bool DoTheseMatch(TypeOfDeletion _typeOfDelete, string _PixID, string _SubAccountID)
        {
            if (typeOfDelete == _typeOfDelete)
            {
                switch (typeOfDelete)
                {
                    case TypeOfDeletion.CloudSave:
                        return _PixID == PixID;
                    case TypeOfDeletion.SubAccount:
                        return (_PixID == PixID && _SubAccountID == SubAccountID);

                }
            }

            return false;
        }

        public TypeOfDeletion typeOfDelete;
    }
}
