// Part of the stand-in game server: what it answers to each request the client sends, from the request and
// what earlier requests stored (accounts and their sub-accounts, names, friend codes, cloud saves, inboxes,
// parties, leaderboards and event scores). Everything is held in memory while the server runs. Ids go over
// the wire with the client's prefixes ("PIX|" accounts, "TD1|"/"GOG|"... sub-accounts, "PTDD|"... parties).
// The receipt check (Google) always answers not valid, so purchases stay unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaVel.ServerQuery.DeletionRequests;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace StandInServer
{
  class Accounts
  {
    class Account
    {
      public string Name = "", FriendCode, CloudSave, GhostedTo;
      public List<PixPackage> Inbox = new List<PixPackage>();
    }

    class Party
    {
      public int Type;
      public string Name;
      public List<string> Members = new List<string>();
      public List<int> Roles = new List<int>();
    }

    const string NotFound = "NOT FOUND";

    readonly Dictionary<string, Account> mAccounts = new Dictionary<string, Account>();
    readonly Dictionary<string, string> mSubAccounts = new Dictionary<string, string>();
    readonly Dictionary<string, Party> mParties = new Dictionary<string, Party>();
    readonly Dictionary<string, Dictionary<string, LBE_Packet>> mEventScores = new Dictionary<string, Dictionary<string, LBE_Packet>>();
    readonly Dictionary<string, AddOrUpdateLeaderboard> mBoard = new Dictionary<string, AddOrUpdateLeaderboard>();
    int mNextId = 1000;

    public void Register(GameServer server)
    {
      On<Login, LoginResponse>(server, r => new LoginResponse { ATOK = Guid.NewGuid().ToString("N") });
      On<Sub_Login, Sub_LoginResponse>(server, SubLogin);
      On<HeartbeatRequest, HeartbeatResponse>(server, r => new HeartbeatResponse());
      On<GetPixID, GetPixIDResponse>(server, r => { Find(r.PID); return new GetPixIDResponse(); });

      On<GetName, GetNameResponse>(server, r =>
      {
        Account account = Find(r.p);
        if (account.GhostedTo != null)
        {
          throw new Refusal(RequestError.PIX_ID_GHOSTED, account.GhostedTo);
        }
        return new GetNameResponse { n = account.Name };
      });
      On<UpdateName, UpdateNameResponse>(server, r => { Find(r.i).Name = r.n; return new UpdateNameResponse { s = true }; });
      On<GetOwnFriendCode, GetOwnFriendCodeResponse>(server, r => new GetOwnFriendCodeResponse { f = FriendCode(Find(r.i)) });
      On<GetFriendFromCode, FriendFromCodeResponse>(server, r =>
      {
        foreach (KeyValuePair<string, Account> account in mAccounts)
        {
          if (account.Value.FriendCode == r.f)
          {
            return new FriendFromCodeResponse { p = account.Key, d = account.Value.Name };
          }
        }
        throw new Refusal("FRIEND CODE NOT FOUND");
      });
      // Nothing on this server makes two players friends; the client keeps its friends in its inbox messages.
      On<GetFriends, GetFriendsResponse>(server, r => { Find(r.p); return new GetFriendsResponse { i = new List<string>(), n = new List<string>() }; });
      On<GetAccount, GetAccountResponse>(server, r =>
      {
        string sub = SubAccountsOf(r.p).FirstOrDefault(id => SocialTypes.GetSocialTypeFromID(id) == (SocialType)r.s);
        if (sub == null)
        {
          throw new Refusal(NotFound);
        }
        return new GetAccountResponse { i = sub };
      });
      On<GhostAccount, GhostAccountResponse>(server, r =>
      {
        Account old = Find(r.o), now = Find(r.n);
        foreach (string sub in SubAccountsOf(r.o))
        {
          mSubAccounts[sub] = r.n;
        }
        old.GhostedTo = r.n;
        now.FriendCode = r.f;
        return new GhostAccountResponse { s = true };
      });
      On<GetPixIDFromSubAccount, GetPixIDFromSubAccountResponse>(server, r =>
      {
        string pix;
        if (!mSubAccounts.TryGetValue(SocialTypes.PrependReturn((SocialType)r.t, r.i), out pix))
        {
          throw new Refusal(NotFound);
        }
        return new GetPixIDFromSubAccountResponse { p = pix };
      });
      On<DeleteFromServer, DeleteFromServerResponse>(server, r =>
      {
        Account account = Find(r.p);
        bool deleted = false;
        if (r.t == (int)TypeOfDeletion.CloudSave)
        {
          deleted = account.CloudSave != null;
          account.CloudSave = null;
        }
        else if (r.t == (int)TypeOfDeletion.SubAccount && SubAccountsOf(r.p).Contains(r.s))
        {
          deleted = mSubAccounts.Remove(r.s);
        }
        return new DeleteFromServerResponse { s = deleted };
      });
      On<CloudSaveOnServer, CloudSaveOnServerResponse>(server, r => { Find(r.p).CloudSave = r.d; return new CloudSaveOnServerResponse { s = true }; });
      On<GetCloudSaveFromServer, GetCloudSaveFromServerResponse>(server, r =>
      {
        string save = Find(r.p).CloudSave;
        if (string.IsNullOrEmpty(save))
        {
          throw new Refusal("NO CLOUD SAVE");
        }
        return new GetCloudSaveFromServerResponse { d = save };
      });

      On<GetInbox, GetInboxResponse>(server, r =>
      {
        List<PixPackage> inbox = Find(r.i).Inbox;
        inbox.RemoveAll(message => r.r.Contains(message.PPID));
        return new GetInboxResponse { p = new List<PixPackage>(inbox) };
      });
      On<PushToInbox, PushToInboxResponse>(server, r => { Deliver(r.p, r.r); return new PushToInboxResponse { s = true }; });
      On<GetPixBoxInbox, GetPixBoxInboxResponse>(server, r => new GetPixBoxInboxResponse { PMSG = new List<PixPackage>(Find(r.PID).Inbox) });
      On<ConfirmPixBoxInbox, ConfirmPixBoxInboxResponse>(server, r =>
      {
        Find(r.PID).Inbox.RemoveAll(message => r.MSGRec.Any(received => received.PPID == message.PPID));
        return new ConfirmPixBoxInboxResponse();
      });
      // Sent messages are delivered at once, so an outbox is always empty.
      On<CheckPixBoxOutbox, CheckPixBoxOutboxResponse>(server, r => new CheckPixBoxOutboxResponse { PMSG = new List<PixPackage>() });
      On<ConfirmPixBoxOutbox, ConfirmPixBoxOutboxResponse>(server, r => new ConfirmPixBoxOutboxResponse());

      On<AddOrUpdateLeaderboard, AddOrUpdateLeaderboardResponse>(server, r => { mBoard[r.i] = r; return new AddOrUpdateLeaderboardResponse { s = true }; });
      // The matching entries are ranked, filtered and paged, but each is answered as a new empty
      // BaseBoardEntry, so the client gets the right number of entries and none of their stored
      // data.
      On<GetLeaderboard, GetLeaderboardResponse>(server, r => new GetLeaderboardResponse
      {
        e = mBoard.Values.OrderByDescending(entry => entry.s).Where(entry => r.g.Count == 0 || r.g.Contains(entry.i))
          .Skip(r.s).Take(r.n).Select(entry => new BaseBoardEntry()).ToList()
      });

      RegisterParties(server);
      RegisterEvents(server);

      On<IAP_GoogleCheck, IAP_GoogleCheckResponse>(server, r => new IAP_GoogleCheckResponse { SUCCED = false });
    }

    void RegisterParties(GameServer server)
    {
      On<CreateParty, CreatePartyResponse>(server, r =>
      {
        Find(r.p);
        if (PartyOf(r.t, r.p) != null)
        {
          return new CreatePartyResponse { s = false, c = "", n = "" };
        }
        string id = PartyTypes.PrependReturn((PartyType)r.t, (mNextId++).ToString());
        Party party = new Party { Type = r.t, Name = r.n };
        party.Members.Add(r.p);
        party.Roles.Add((int)PartyUserRole.Leader);
        mParties[id] = party;
        return new CreatePartyResponse { s = true, c = id, n = r.n };
      });
      On<GetParty, GetPartyResponse>(server, r =>
      {
        string id = PartyOf(r.t, r.p);
        if (id == null)
        {
          return new GetPartyResponse { f = false, c = "", n = "", mp = new List<string>(), mr = new List<int>() };
        }
        Party party = mParties[id];
        return new GetPartyResponse { f = true, c = id, n = party.Name, mp = new List<string>(party.Members), mr = new List<int>(party.Roles) };
      });
      On<JoinParty, JoinPartyResponse>(server, r =>
      {
        Find(r.p);
        Party party;
        if (!mParties.TryGetValue(r.c, out party) || party.Type != r.t || PartyOf(r.t, r.p) != null)
        {
          return new JoinPartyResponse { s = false, c = "", n = "", mp = new List<string>(), mr = new List<int>() };
        }
        party.Members.Add(r.p);
        party.Roles.Add((int)PartyUserRole.Member);
        return new JoinPartyResponse { s = true, c = r.c, n = party.Name, mp = new List<string>(party.Members), mr = new List<int>(party.Roles) };
      });
      On<ExitParty, ExitPartyResponse>(server, r => new ExitPartyResponse { s = Leave(r.c, r.p) });
      On<FindPartyById, FindPartyByIdResponse>(server, r =>
      {
        Party party;
        if (!mParties.TryGetValue(r.p, out party) || party.Type != r.t)
        {
          return new FindPartyByIdResponse { f = false, c = "", n = "" };
        }
        return new FindPartyByIdResponse { f = true, c = r.p, n = party.Name, i = party.Members.Count, e = party.Members.Contains(r.u) };
      });
      On<KickUserFromParty, KickUserFromPartyResponse>(server, r => new KickUserFromPartyResponse { s = IsLeader(r.c, r.p) && Leave(r.c, r.m) });
      On<UpdateUserRole, UpdateUserRoleResponse>(server, r =>
      {
        if (!IsLeader(r.c, r.p) || !mParties[r.c].Members.Contains(r.m))
        {
          return new UpdateUserRoleResponse { s = false };
        }
        Party party = mParties[r.c];
        party.Roles[party.Members.IndexOf(r.m)] = r.r;
        return new UpdateUserRoleResponse { s = true };
      });
      On<ChangePartyName, ChangePartyNameResponse>(server, r =>
      {
        if (!IsLeader(r.c, r.m))
        {
          return new ChangePartyNameResponse { s = false };
        }
        mParties[r.c].Name = r.n;
        return new ChangePartyNameResponse { s = true };
      });
      On<GetListOfParties, GetListOfPartiesResponse>(server, r =>
      {
        List<KeyValuePair<string, Party>> parties = mParties.Take(r.n).ToList();
        return new GetListOfPartiesResponse
        {
          c = parties.Select(p => p.Key).ToList(),
          n = parties.Select(p => p.Value.Name).ToList(),
          l = parties.Select(p => p.Value.Members[p.Value.Roles.IndexOf((int)PartyUserRole.Leader)]).ToList(),
          m = parties.Select(p => p.Value.Members.Count).ToList()
        };
      });
    }

    // No events are held here: the event list is empty, so the client has none to ask about. Scores that are
    // sent are kept and ranked.
    void RegisterEvents(GameServer server)
    {
      On<Get_GameEventGetAllEventsIDsFromVersion, GameEvents_GetGameEventIDsFromCurrentVersion_Response>(server, r =>
        new GameEvents_GetGameEventIDsFromCurrentVersion_Response { LATESTVER = r.PVER, IDS = new string[0] });
      On<Get_GameEventGetEventMetaFromEventID, Get_GameEventGetEventMetaFromEventID_Response>(server, r => { throw new Refusal(NotFound); });
      On<Set_GameEventSubmitEventRequest, Set_GameEventSubmitEventRequest_Response>(server, r =>
      {
        Dictionary<string, LBE_Packet> scores;
        if (!mEventScores.TryGetValue(r.EID, out scores))
        {
          mEventScores[r.EID] = scores = new Dictionary<string, LBE_Packet>();
        }
        LBE_Packet entry;
        bool better = !scores.TryGetValue(r.ID, out entry) || entry.Score < r.SCORE;
        if (better)
        {
          Account account;
          scores[r.ID] = new LBE_Packet { ID = r.ID, Score = r.SCORE, Name = mAccounts.TryGetValue(r.ID, out account) ? account.Name : "" };
        }
        return new Set_GameEventSubmitEventRequest_Response { Updated = better };
      });
      On<Get_GameEventLeaderBoard, Get_GameEventLeaderBoard_Response>(server, r =>
      {
        Dictionary<string, LBE_Packet> scores;
        mEventScores.TryGetValue(r.EventID, out scores);
        List<LBE_Packet> ranked = (scores == null ? new List<LBE_Packet>() : scores.Values.OrderByDescending(e => e.Score).ToList());
        for (int i = 0; i < ranked.Count; i++)
        {
          ranked[i].Rank = i + 1;
        }
        IEnumerable<LBE_Packet> wanted;
        if (r.IDSTOGET.Length > 0)
        {
          wanted = ranked.Where(e => r.IDSTOGET.Contains(e.ID));
        }
        else if (r.LTYPE == 2)
        {
          wanted = ranked.Skip(r.START).Take(r.NOENT + 1);
        }
        else
        {
          // Around the asked id: START entries above it, NOENT below.
          int at = ranked.FindIndex(e => e.ID == r.ID);
          wanted = at < 0 ? new List<LBE_Packet>() : ranked.Skip(Math.Max(at - r.START, 0)).Take(Math.Min(at, r.START) + 1 + r.NOENT);
        }
        return new Get_GameEventLeaderBoard_Response { LBES = wanted.ToArray() };
      });
    }

    Sub_LoginResponse SubLogin(Sub_Login r)
    {
      string pix;
      bool known = mSubAccounts.TryGetValue(r.SubAccID, out pix);
      if (!string.IsNullOrEmpty(r.PIXID))
      {
        Find(r.PIXID);
        if (known && pix != r.PIXID)
        {
          SocialType type = (SocialType)r.SType;
          throw new Refusal(type == SocialType.Facebook ? LoginError.FACEBOOK_PIX_ID_CONFLICT
            : type == SocialType.GooglePlayServices ? LoginError.GOOGLE_PIX_ID_CONFLICT : LoginError.GAME_PIX_ID_CONFLICT);
        }
        pix = r.PIXID;
      }
      else if (!known)
      {
        pix = SocialTypes.PrependReturn(SocialType.Selvanex, (mNextId++).ToString());
        mAccounts[pix] = new Account();
      }
      mSubAccounts[r.SubAccID] = pix;
      return new Sub_LoginResponse { PIXID = pix, ATOK = Guid.NewGuid().ToString("N") };
    }

    void On<REQ, RESP>(GameServer server, Func<REQ, RESP> answer) where REQ : BaseSerializableData where RESP : BaseSerializableData
    {
      server.On<REQ, RESP>(request =>
      {
        lock (this)
        {
          return answer(request);
        }
      });
    }

    Account Find(string pix)
    {
      Account account;
      if (pix == null || !mAccounts.TryGetValue(pix, out account))
      {
        throw new Refusal(NotFound);
      }
      return account;
    }

    IEnumerable<string> SubAccountsOf(string pix)
    {
      return mSubAccounts.Where(sub => sub.Value == pix).Select(sub => sub.Key).ToList();
    }

    string FriendCode(Account account)
    {
      if (account.FriendCode == null)
      {
        account.FriendCode = (mNextId++).ToString("X6");
      }
      return account.FriendCode;
    }

    void Deliver(PixPackage message, string recipient)
    {
      if (string.IsNullOrEmpty(message.PPID))
      {
        message.PPID = Guid.NewGuid().ToString("N");
      }
      Find(recipient).Inbox.Add(message);
    }

    string PartyOf(int type, string member)
    {
      return mParties.Where(p => p.Value.Type == type && p.Value.Members.Contains(member)).Select(p => p.Key).FirstOrDefault();
    }

    bool IsLeader(string partyId, string member)
    {
      Party party;
      if (!mParties.TryGetValue(partyId, out party))
      {
        throw new Refusal(NotFound);
      }
      int at = party.Members.IndexOf(member);
      return at >= 0 && party.Roles[at] == (int)PartyUserRole.Leader;
    }

    // A party that loses its leader passes the lead to its first member; an empty party is gone.
    bool Leave(string partyId, string member)
    {
      Party party;
      if (!mParties.TryGetValue(partyId, out party) || !party.Members.Contains(member))
      {
        return false;
      }
      int at = party.Members.IndexOf(member);
      party.Members.RemoveAt(at);
      party.Roles.RemoveAt(at);
      if (party.Members.Count == 0)
      {
        mParties.Remove(partyId);
      }
      else if (!party.Roles.Contains((int)PartyUserRole.Leader))
      {
        party.Roles[0] = (int)PartyUserRole.Leader;
      }
      return true;
    }
  }
}
