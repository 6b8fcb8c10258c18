using BrasaVel.Server;
using BrasaVel.User.PixBox;
using System;

namespace BrasaVel.ServerQuery.PixBoxStuff
{
    //Tried to send a pixiemessage0 to another user. This notifies the system of a success or failure
    internal class SendMessageUpdater
    {
          public static PixBoxSendResponse response;

          private static SendableMessage messagetosend;
          /// <summary>
          /// Only one send at a time: starting a second send while one is waiting throws.
          /// </summary>
          public static void DoSendMessageToOtherUser (SendableMessage _messagetosend)
          {
              messagetosend = _messagetosend;

              if (response == null)
              {
                  response = new PixBoxSendResponse();
              }
              
              if (response.IsWaitingForSever)
              {
                  throw new Exception("NOOO DOUBLE SNED");
              }
              
              response.IsWaitingForSever = true;

              SocialSereverQueries.TryToSendSelvanexMessageToOtherUser(messagetosend.pxmessageToSend, messagetosend.SendToThisUser);
          }

          /// <summary>
          /// This is only called once we know the data file exists.
          /// True if the server has responded  or errored - false if still waiting
          /// </summary>
          /// <param name="user"></param>
          /// <returns></returns>
          internal static bool UpsateSendingMessageToServer(UserData user)
          {
              // Throws if no send was ever started, because response would still be null.
              if (response.IsWaitingForSever)
              {
                  return false;
              }
              else
              {
                  if (response.error == ServerRequestErrorType.NoError_EverythingIsGreat)
                  {
                      // A sent message leaves the pending queue only on success, so a failed send
                      // stays queued.
                      user.pendingsandablemessages.RemoveThisMessage(messagetosend, user);

                      //Requests to the server are now complete.
                  }
                  else
                  {
                  }

                  return true;
            }
          }

    }
}
