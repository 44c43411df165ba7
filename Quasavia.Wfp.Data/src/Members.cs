/*
 * Models entries that identify users: plain members given by user name, IP address, IP range or
 * subnet, and directory group members with name, DN, SID and RID. Members keeps one list per kind
 * plus a flag for the host's own addresses. It can count, deep-clone and remove entries, and
 * RemoveMember picks the list to search from the entry's mtype. Filters lists the filter ids that
 * can be chosen and turns ids into readable labels.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Base class for both member kinds. mtype_str and value_str throw unless a subclass overrides
    /// them, while description_str falls back to the comment.
    /// </summary>
    public class MemberBase
    {
        public MemberBase()
        {
            mtype = MemberType.ByUserName;
            enable = false;
            comment = "";
        }

        public virtual string mtype_str()
        {
            throw new Exception("should be overridden by the child class"); 
        }

        public virtual string value_str()
        {
            throw new Exception("should be overridden by the child class"); 
        }

        public virtual string description_str()
        {
            return comment;
        }

        // general data members
        public MemberType mtype { get; set;}
        public bool enable { get; set; }
        public string comment { get; set; }

        /// <summary>
        /// Copies only the shared fields; each subclass Clone calls this and then copies its own
        /// fields.
        /// </summary>
        public static void Clone(MemberBase source, MemberBase target)
        {
            target.mtype = source.mtype;
            target.enable = source.enable;
            target.comment = source.comment;
        }
    }

    public class Member : MemberBase
    {
        // member value: ip address, username, range, subnet depending on member type
        public Member()
        {
            // Overrides the base default of ByUserName, so a new Member starts as an IP address
            // entry.
            mtype = MemberType.ByUserIp;
            value = "";
        }

        public override string value_str()
        {
            return value;
        }

        /// <summary>
        /// Any mtype other than the four plain kinds, such as ByUserGroup, throws here.
        /// </summary>
        public override string mtype_str() 
        {
            switch (mtype)
            {
                case MemberType.ByUserName: return "User Name";
                case MemberType.ByUserIp: return "IP Address";
                case MemberType.ByUserRange: return "IP Range";
                case MemberType.ByUserSubnet: return "IP Subnet";
            }
            throw new Exception("unknown mtype");
        }

        public string value { get; set; }

        public Member Clone()
        {
            Member m = new Member();
            MemberBase.Clone(this, m);
            m.value = value;
            return m;
        }
    }

    public class LdapMember : MemberBase
    {
        public LdapMember()
        {
            mtype = MemberType.ByUserName;
            name = "";
            dn = "";
            sid = "";
            rid = "";
            recursive = true; 
        }

        public override string value_str()
        {
            return this.name;
        }

        /// <summary>
        /// Only ByUserGroup has a label, so mtype must be set to it before this is called; the
        /// constructor's ByUserName value throws here.
        /// </summary>
        public override string mtype_str() 
        {
            if (mtype == MemberType.ByUserGroup)
            {
                if (recursive)
                {
                    return "Active Directory Group (Recursive)";
                }
                else
                {
                    return "Active Directory Group";
                }
            }
            throw new Exception("unknown mtype");
        }

        /// <summary>
        /// For example, dn CN=Sales and rid 1104 give "CN=Sales; rid 1104".
        /// </summary>
        public override string description_str()
        {
            return dn + "; rid " + rid; 
        }

        public string name { get; set; }
        public string dn { get; set; }
        public string sid { get; set; }
        public string rid { get; set; }
        public bool recursive { get; set; }

        public LdapMember Clone()
        {
            LdapMember lm = new LdapMember();
            MemberBase.Clone(this, lm);
            lm.name = name;
            lm.dn = dn;
            lm.sid = sid;
            lm.rid = rid;
            lm.recursive = recursive;
            return lm;
        }
    }

    /// <summary>
    /// Keeps one list per member kind: the group list holds LdapMember entries, and the other four
    /// lists hold Member entries.
    /// </summary>
    public class Members
    {
        public List<Member> user_name { get; set; }
        public List<Member> user_ip { get; set; }
        public List<Member> user_range { get; set; }
        public List<Member> user_subnet { get; set; }
        public List<LdapMember> user_group { get; set; }

        /// <summary>
        /// When true, this counts as one extra member in count_str.
        /// </summary>
        public bool local_addrs { get; set; }

        public Members()
        {
            user_name = new List<Member>();
            user_ip = new List<Member>();
            user_range = new List<Member>();
            user_subnet = new List<Member>();
            user_group = new List<LdapMember>();
            local_addrs = false;
        }

        /// <summary>
        /// Sums all five lists and adds one for local_addrs. For example, two user names, one group
        /// and local_addrs set to true give "4".
        /// </summary>
        public string count_str()
        {
            int count = 0;
            count += user_name.Count;
            count += user_ip.Count;
            count += user_range.Count;
            count += user_subnet.Count;
            count += user_group.Count; 
            count += local_addrs ? 1: 0;
            return count.ToString(); 
        }

        public List<string> ConfiguredLocalAddresses()
        {
            List<string> locals = new List<string>();
            try 
            { 
                IPAddress[] hostaddrs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                foreach (var ipaddr in hostaddrs)
                {
                    locals.Add(ipaddr.ToString());
                }
            }
            catch (Exception) 
            { 
            }
            locals.Add("127.0.0.1");
            locals.Reverse();
            return locals;
        }

        /// <summary>
        /// Makes a deep copy: every Member and LdapMember is cloned, so edits to the copy leave
        /// this instance untouched.
        /// </summary>
        public Members Clone()
        {
            Members m = new Members();
            m.user_name = CloneListOfMembers(this.user_name);
            m.user_ip = CloneListOfMembers(this.user_ip);
            m.user_range = CloneListOfMembers(this.user_range);
            m.user_subnet = CloneListOfMembers(this.user_subnet);
            m.user_group = CloneListOfLdapMembers(this.user_group);
            m.local_addrs = local_addrs; 
            return m; 
        }

        public static List<Member> CloneListOfMembers(List<Member> members)
        {
            List<Member> clone = new List<Member>();
            foreach (var m in members)
            {
                clone.Add(m.Clone());
            }
            return clone; 
        }

        public static List<LdapMember> CloneListOfLdapMembers(List<LdapMember> members)
        {
            List<LdapMember> clone = new List<LdapMember>();
            foreach (var m in members)
            {
                clone.Add(m.Clone());
            }
            return clone; 
        }

        /// <summary>
        /// Removal is by reference, because neither member class overrides Equals. Group members
        /// are found by their type. Every other entry is looked up in the list chosen by its
        /// current mtype, so if mtype changed after the entry was added, the wrong list is searched
        /// and nothing is removed.
        /// </summary>
        public void RemoveMember(MemberBase m)
        {
            if (m == null)
            {
                return;
            }

            LdapMember ldapMember = m as LdapMember;
            if (ldapMember != null)
            {
                user_group.Remove(ldapMember);
                return;
            }

            Member member = m as Member;
            List<Member> members = SelectMembers(m.mtype);
            members.Remove(member);
        }


        /// <summary>
        /// ByUserGroup and any other value throw, since group members live in the separate
        /// LdapMember list.
        /// </summary>
        private List<Member> SelectMembers(MemberType type)
        {
            switch (type)
            {
                case MemberType.ByUserName: return user_name;
                case MemberType.ByUserIp: return user_ip;
                case MemberType.ByUserRange: return user_range;
                case MemberType.ByUserSubnet: return user_subnet;
            }
            throw new Exception("Unknown MemberType"); 
        }
    }

    public class Filters
    {
        /// <summary>
        /// Returns a new list on every access, so callers may sort or edit it without affecting
        /// other callers.
        /// </summary>
        public static List<string> AvailableFilters { get {
            return new List<string>
            {
                "filter_ads",
                "filter_app",
                "filter_av",
                "filter_cats",
                "filter_charset",
                "filter_ctype",
                "filter_cust",
                "filter_fname",
                "filter_ftype",
                "filter_geoip",
                "filter_gsb",
                "filter_heu",
                "filter_htm",
                "filter_lang",
                "filter_proto",
                "filter_prv",
                "filter_size"
            };
        }}

        /// <summary>
        /// Keeps order and count: each id gives exactly one label, with "Unknown" for ids it does
        /// not recognize.
        /// </summary>
        public static List<string> FilterIdsToHumanString(List<string> filters)
        {
            List<string> human = new List<string>();
            foreach (var f in filters)
            {
                human.Add(FilterIdToHumanString(f));
            }
            return human;
        }

        /// <summary>
        /// Covers more ids than AvailableFilters does, such as filter_yt and filter_tenants.
        /// Matching is exact and case-sensitive, so "Filter_av" gives "Unknown".
        /// </summary>
        public static string FilterIdToHumanString(string filterId)
        {
            switch(filterId)
            {
                case "filter_ads": return "adblock";
                case "filter_adv": return "advanced acls";
                case "filter_app": return "application";
                case "filter_av": return "antivirus";
                case "filter_cats": return "categories";
                case "filter_charset": return "charset";
                case "filter_ctiru": return "ctiru";
                case "filter_ctype": return "content type";
                case "filter_cust": return "custom categories";
                case "filter_fname": return "file name";
                case "filter_ftype": return "file type";
                case "filter_geoip": return "geoip";
                case "filter_gsb": return "safe browsing";
                case "filter_heu": return "heuristics";
                case "filter_htm": return "html parsing";
                case "filter_iwf": return "iwf";
                case "filter_lang": return "adult phrases";
                case "filter_proto": return "http protocol";
                case "filter_prv": return "privacy";
                case "filter_size": return "file size";
                case "filter_tenants": return "tenants";
                case "filter_yt": return "youtube";
                default: return "Unknown"; 
            }
        }
    }
}
