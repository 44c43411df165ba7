/*
 * Translates between lowercase category names and a 64-bit flag mask in which each category owns
 * one bit. MapName turns one name into its single-bit BuildInCategories value, so callers can OR
 * several results together into a mask. UnMapName walks a mask and turns every set category bit
 * back into its name. CATEGORY_NAMES lists the same 53 names in alphabetical order, which is also
 * the order of their bits. The name at list index i has the bit 1 << (i + 1), so the list, both
 * methods and the enum must be kept in step.
 */
using System;
using System.Collections.Generic;

namespace WebMonitor.Types
{
    /// <summary>
    /// Has only static members and keeps no state, so each call is independent and every list it
    /// hands out is newly built.
    /// </summary>
    public class CategoryUtils
    {
        /// <summary>
        /// A new list is created on every get, so a caller may add or remove entries without
        /// changing what the next caller sees. The cost is one allocation of 53 references per
        /// read, so a loop that reads it repeatedly pays that each time.
        /// </summary>
        public static List<string> CATEGORY_NAMES
        {
            get
            {
                // Each entry is already in the lowercase form that MapName compares against, so
                // passing any entry to MapName yields a flag other than CATEGORY_NONE.
                return new List<string>() { "adult_themes_sexuality", "advertising", "alcohol_tobacco", "anime_manga_webcomic", "arts_society_culture", "automotive", "banking_insurance_finance", "blogs_personal", "business_services_industry", "classifieds_auctions", "content_delivery_networks", "cracks_hacking_illegal", "dating", "drugs", "ecommerce_shopping", "education_science_research", "entertainment_humor_hobby", "expired_parked", "fashion_beauty_cosmetics", "file_storage", "food_dining_restaurants", "forums_message_boards", "gambling", "games", "generic_non_categorized", "government", "hate_discrimination_violence", "health_medicine_fitness", "jobs_employment_career", "messaging_chat", "movies", "music_radio", "network_infrastructure", "news_media", "nudity_pornography", "p2p_file_sharing", "photo_sharing", "politics", "portals", "proxy_anonymizer", "real_estate_home_interior", "religious", "search_engines", "self_harm", "social_networking", "software_technology_hardware", "sports", "television", "travel", "user_tracking", "video_sharing", "weapons", "webmail" };
            }
        }

        /// <summary>
        /// Returns exactly one flag, never a combination, because the name is matched whole. A
        /// string such as "dating,games" matches nothing. The input must not be null: ToLower is
        /// called on it directly, so a null reference throws before any comparison.
        /// </summary>
        public static BuildInCategories MapName(string name)
        {
            // Lowercasing first makes the match case-insensitive. For example, "Dating" and
            // "DATING" both become "dating" and return CATEGORY_DATING, whose value is 1 << 13 =
            // 8192. Surrounding spaces are not trimmed, so " dating" falls through to
            // CATEGORY_NONE.
            string lowerCase = name.ToLower();
            // The checks run in alphabetical order and each returns at once, so at most one branch
            // is taken. Since the names are distinct, the order only affects how many comparisons
            // a late name needs; "webmail" takes all 53.
            if (lowerCase == "adult_themes_sexuality")
            {
                return BuildInCategories.CATEGORY_ADULT_THEMES_SEXUALITY;
            }
            
            if (lowerCase == "advertising")
            {
                return BuildInCategories.CATEGORY_ADVERTISING;
            }
            
            if (lowerCase == "alcohol_tobacco")
            {
                return BuildInCategories.CATEGORY_ALCOHOL_TOBACCO;
            }
            
            if (lowerCase == "anime_manga_webcomic")
            {
                return BuildInCategories.CATEGORY_ANIME_MANGA_WEBCOMIC;
            }
            
            if (lowerCase == "arts_society_culture")
            {
                return BuildInCategories.CATEGORY_ARTS_SOCIETY_CULTURE;
            }
            
            if (lowerCase == "automotive")
            {
                return BuildInCategories.CATEGORY_AUTOMOTIVE;
            }
            
            if (lowerCase == "banking_insurance_finance")
            {
                return BuildInCategories.CATEGORY_BANKING_INSURANCE_FINANCE;
            }
            
            if (lowerCase == "blogs_personal")
            {
                return BuildInCategories.CATEGORY_BLOGS_PERSONAL;
            }
            
            if (lowerCase == "business_services_industry")
            {
                return BuildInCategories.CATEGORY_BUSINESS_SERVICES_INDUSTRY;
            }
            
            if (lowerCase == "classifieds_auctions")
            {
                return BuildInCategories.CATEGORY_CLASSIFIEDS_AUCTIONS;
            }
            
            if (lowerCase == "content_delivery_networks")
            {
                return BuildInCategories.CATEGORY_CONTENT_DELIVERY_NETWORKS;
            }
            
            if (lowerCase == "cracks_hacking_illegal")
            {
                return BuildInCategories.CATEGORY_CRACKS_HACKING_ILLEGAL;
            }
            
            if (lowerCase == "dating")
            {
                return BuildInCategories.CATEGORY_DATING;
            }
            
            if (lowerCase == "drugs")
            {
                return BuildInCategories.CATEGORY_DRUGS;
            }
            
            if (lowerCase == "ecommerce_shopping")
            {
                return BuildInCategories.CATEGORY_ECOMMERCE_SHOPPING;
            }
            
            if (lowerCase == "education_science_research")
            {
                return BuildInCategories.CATEGORY_EDUCATION_SCIENCE_RESEARCH;
            }
            
            if (lowerCase == "entertainment_humor_hobby")
            {
                return BuildInCategories.CATEGORY_ENTERTAINMENT_HUMOR_HOBBY;
            }
            
            if (lowerCase == "expired_parked")
            {
                return BuildInCategories.CATEGORY_EXPIRED_PARKED;
            }
            
            if (lowerCase == "fashion_beauty_cosmetics")
            {
                return BuildInCategories.CATEGORY_FASHION_BEAUTY_COSMETICS;
            }
            
            if (lowerCase == "file_storage")
            {
                return BuildInCategories.CATEGORY_FILE_STORAGE;
            }
            
            if (lowerCase == "food_dining_restaurants")
            {
                return BuildInCategories.CATEGORY_FOOD_DINING_RESTAURANTS;
            }
            
            if (lowerCase == "forums_message_boards")
            {
                return BuildInCategories.CATEGORY_FORUMS_MESSAGE_BOARDS;
            }
            
            if (lowerCase == "gambling")
            {
                return BuildInCategories.CATEGORY_GAMBLING;
            }
            
            if (lowerCase == "games")
            {
                return BuildInCategories.CATEGORY_GAMES;
            }
            
            if (lowerCase == "generic_non_categorized")
            {
                return BuildInCategories.CATEGORY_GENERIC_NON_CATEGORIZED;
            }
            
            if (lowerCase == "government")
            {
                return BuildInCategories.CATEGORY_GOVERNMENT;
            }
            
            if (lowerCase == "hate_discrimination_violence")
            {
                return BuildInCategories.CATEGORY_HATE_DISCRIMINATION_VIOLENCE;
            }
            
            if (lowerCase == "health_medicine_fitness")
            {
                return BuildInCategories.CATEGORY_HEALTH_MEDICINE_FITNESS;
            }
            
            if (lowerCase == "jobs_employment_career")
            {
                return BuildInCategories.CATEGORY_JOBS_EMPLOYMENT_CAREER;
            }
            
            if (lowerCase == "messaging_chat")
            {
                return BuildInCategories.CATEGORY_MESSAGING_CHAT;
            }
            
            if (lowerCase == "movies")
            {
                return BuildInCategories.CATEGORY_MOVIES;
            }
            
            if (lowerCase == "music_radio")
            {
                return BuildInCategories.CATEGORY_MUSIC_RADIO;
            }
            
            if (lowerCase == "network_infrastructure")
            {
                return BuildInCategories.CATEGORY_NETWORK_INFRASTRUCTURE;
            }
            
            if (lowerCase == "news_media")
            {
                return BuildInCategories.CATEGORY_NEWS_MEDIA;
            }
            
            if (lowerCase == "nudity_pornography")
            {
                return BuildInCategories.CATEGORY_NUDITY_PORNOGRAPHY;
            }
            
            if (lowerCase == "p2p_file_sharing")
            {
                return BuildInCategories.CATEGORY_P2P_FILE_SHARING;
            }
            
            if (lowerCase == "photo_sharing")
            {
                return BuildInCategories.CATEGORY_PHOTO_SHARING;
            }
            
            if (lowerCase == "politics")
            {
                return BuildInCategories.CATEGORY_POLITICS;
            }
            
            if (lowerCase == "portals")
            {
                return BuildInCategories.CATEGORY_PORTALS;
            }
            
            if (lowerCase == "proxy_anonymizer")
            {
                return BuildInCategories.CATEGORY_PROXY_ANONYMIZER;
            }
            
            if (lowerCase == "real_estate_home_interior")
            {
                return BuildInCategories.CATEGORY_REAL_ESTATE_HOME_INTERIOR;
            }
            
            if (lowerCase == "religious")
            {
                return BuildInCategories.CATEGORY_RELIGIOUS;
            }
            
            if (lowerCase == "search_engines")
            {
                return BuildInCategories.CATEGORY_SEARCH_ENGINES;
            }
            
            if (lowerCase == "self_harm")
            {
                return BuildInCategories.CATEGORY_SELF_HARM;
            }
            
            if (lowerCase == "social_networking")
            {
                return BuildInCategories.CATEGORY_SOCIAL_NETWORKING;
            }
            
            if (lowerCase == "software_technology_hardware")
            {
                return BuildInCategories.CATEGORY_SOFTWARE_TECHNOLOGY_HARDWARE;
            }
            
            if (lowerCase == "sports")
            {
                return BuildInCategories.CATEGORY_SPORTS;
            }
            
            if (lowerCase == "television")
            {
                return BuildInCategories.CATEGORY_TELEVISION;
            }
            
            if (lowerCase == "travel")
            {
                return BuildInCategories.CATEGORY_TRAVEL;
            }
            
            if (lowerCase == "user_tracking")
            {
                return BuildInCategories.CATEGORY_USER_TRACKING;
            }
            
            if (lowerCase == "video_sharing")
            {
                return BuildInCategories.CATEGORY_VIDEO_SHARING;
            }
            
            if (lowerCase == "weapons")
            {
                return BuildInCategories.CATEGORY_WEAPONS;
            }
            
            if (lowerCase == "webmail")
            {
                return BuildInCategories.CATEGORY_WEBMAIL;
            }

            // Unknown, empty or misspelled names end here with 0. That value adds nothing when
            // OR-ed into a mask, so a caller that must reject bad input has to test for
            // CATEGORY_NONE itself.
            return BuildInCategories.CATEGORY_NONE;
        }

        /// <summary>
        /// Decodes a mask by testing one bit per category; the literals are the powers of two from
        /// 2 through 2^53 and equal the enum values. Bit 0 and every bit from 54 up, including
        /// CATEGORY_MAXIMUM, are never tested, so they are dropped without notice.
        /// </summary>
        public static List<string> UnMapName(ulong v)
        {
            // Names are appended in ascending bit order, which is also alphabetical, and each bit
            // is tested once, so the result never holds duplicates. A mask of 0 yields an empty
            // list rather than null.
            List<string> names = new List<string>();
            // Worked example: v = 8196 is 8192 + 4, so only the advertising test (4) and the
            // dating test (8192) succeed, and the result is ["advertising", "dating"]. This first
            // test is bit 1, the value of CATEGORY_ADULT_THEMES_SEXUALITY.
            if ((v&2) != 0)
            {
                names.Add("adult_themes_sexuality");
            }

            if ((v&4) != 0)
            {
                names.Add("advertising");
            }

            if ((v&8) != 0)
            {
                names.Add("alcohol_tobacco");
            }

            if ((v&16) != 0)
            {
                names.Add("anime_manga_webcomic");
            }

            if ((v&32) != 0)
            {
                names.Add("arts_society_culture");
            }

            if ((v&64) != 0)
            {
                names.Add("automotive");
            }

            if ((v&128) != 0)
            {
                names.Add("banking_insurance_finance");
            }

            if ((v&256) != 0)
            {
                names.Add("blogs_personal");
            }

            if ((v&512) != 0)
            {
                names.Add("business_services_industry");
            }

            if ((v&1024) != 0)
            {
                names.Add("classifieds_auctions");
            }

            if ((v&2048) != 0)
            {
                names.Add("content_delivery_networks");
            }

            if ((v&4096) != 0)
            {
                names.Add("cracks_hacking_illegal");
            }

            if ((v&8192) != 0)
            {
                names.Add("dating");
            }

            if ((v&16384) != 0)
            {
                names.Add("drugs");
            }

            if ((v&32768) != 0)
            {
                names.Add("ecommerce_shopping");
            }

            if ((v&65536) != 0)
            {
                names.Add("education_science_research");
            }

            if ((v&131072) != 0)
            {
                names.Add("entertainment_humor_hobby");
            }

            if ((v&262144) != 0)
            {
                names.Add("expired_parked");
            }

            if ((v&524288) != 0)
            {
                names.Add("fashion_beauty_cosmetics");
            }

            if ((v&1048576) != 0)
            {
                names.Add("file_storage");
            }

            if ((v&2097152) != 0)
            {
                names.Add("food_dining_restaurants");
            }

            if ((v&4194304) != 0)
            {
                names.Add("forums_message_boards");
            }

            if ((v&8388608) != 0)
            {
                names.Add("gambling");
            }

            if ((v&16777216) != 0)
            {
                names.Add("games");
            }

            if ((v&33554432) != 0)
            {
                names.Add("generic_non_categorized");
            }

            if ((v&67108864) != 0)
            {
                names.Add("government");
            }

            if ((v&134217728) != 0)
            {
                names.Add("hate_discrimination_violence");
            }

            if ((v&268435456) != 0)
            {
                names.Add("health_medicine_fitness");
            }

            if ((v&536870912) != 0)
            {
                names.Add("jobs_employment_career");
            }

            if ((v&1073741824) != 0)
            {
                names.Add("messaging_chat");
            }

            // 2147483648 is 2^31, the highest bit of a 32-bit value; it equals CATEGORY_MOVIES
            // (1UL << 31).
            if ((v&2147483648) != 0)
            {
                names.Add("movies");
            }

            // From here on the masks lie above 32 bits, which is why v has to be a ulong.
            // 4294967296 is 2^32 and equals CATEGORY_MUSIC_RADIO.
            if ((v&4294967296) != 0)
            {
                names.Add("music_radio");
            }

            if ((v&8589934592) != 0)
            {
                names.Add("network_infrastructure");
            }

            if ((v&17179869184) != 0)
            {
                names.Add("news_media");
            }

            if ((v&34359738368) != 0)
            {
                names.Add("nudity_pornography");
            }

            if ((v&68719476736) != 0)
            {
                names.Add("p2p_file_sharing");
            }

            if ((v&137438953472) != 0)
            {
                names.Add("photo_sharing");
            }

            if ((v&274877906944) != 0)
            {
                names.Add("politics");
            }

            if ((v&549755813888) != 0)
            {
                names.Add("portals");
            }

            if ((v&1099511627776) != 0)
            {
                names.Add("proxy_anonymizer");
            }

            if ((v&2199023255552) != 0)
            {
                names.Add("real_estate_home_interior");
            }

            if ((v&4398046511104) != 0)
            {
                names.Add("religious");
            }

            if ((v&8796093022208) != 0)
            {
                names.Add("search_engines");
            }

            if ((v&17592186044416) != 0)
            {
                names.Add("self_harm");
            }

            if ((v&35184372088832) != 0)
            {
                names.Add("social_networking");
            }

            if ((v&70368744177664) != 0)
            {
                names.Add("software_technology_hardware");
            }

            if ((v&140737488355328) != 0)
            {
                names.Add("sports");
            }

            if ((v&281474976710656) != 0)
            {
                names.Add("television");
            }

            if ((v&562949953421312) != 0)
            {
                names.Add("travel");
            }

            if ((v&1125899906842624) != 0)
            {
                names.Add("user_tracking");
            }

            if ((v&2251799813685248) != 0)
            {
                names.Add("video_sharing");
            }

            if ((v&4503599627370496) != 0)
            {
                names.Add("weapons");
            }

            // This is the last test, for 2^53 (CATEGORY_WEBMAIL). A category added to the enum
            // needs its own test after this one, or its bit would decode to no name.
            if ((v&9007199254740992) != 0)
            {
                names.Add("webmail");
            }


            // The caller owns the returned list; it is built fresh here and is not shared with
            // CATEGORY_NAMES or with any other call.
            return names;
        }
    }
    
    /// <summary>
    /// [Flags] marks the values as combinable, so ToString on CATEGORY_ADVERTISING |
    /// CATEGORY_DATING gives "CATEGORY_ADVERTISING, CATEGORY_DATING". The ulong base type leaves
    /// room for bits up to 63; the members here use bits 1 to 54.
    /// </summary>
    [Flags]
    public enum BuildInCategories : ulong
    {
        /// <summary>
        /// Zero means no category. MapName returns it for any unrecognised name, and since it sets
        /// no bit, UnMapName turns it into an empty list.
        /// </summary>
        CATEGORY_NONE = 0,
        
        /// <summary>
        /// Category bits start at 1, not 0, leaving bit 0 unused; UnMapName ignores that bit as
        /// well.
        /// </summary>
        CATEGORY_ADULT_THEMES_SEXUALITY = (1 << 1),
        
        CATEGORY_ADVERTISING = (1 << 2),
        
        CATEGORY_ALCOHOL_TOBACCO = (1 << 3),
        
        CATEGORY_ANIME_MANGA_WEBCOMIC = (1 << 4),
        
        CATEGORY_ARTS_SOCIETY_CULTURE = (1 << 5),
        
        CATEGORY_AUTOMOTIVE = (1 << 6),
        
        CATEGORY_BANKING_INSURANCE_FINANCE = (1 << 7),
        
        CATEGORY_BLOGS_PERSONAL = (1 << 8),
        
        CATEGORY_BUSINESS_SERVICES_INDUSTRY = (1 << 9),
        
        CATEGORY_CLASSIFIEDS_AUCTIONS = (1 << 10),
        
        CATEGORY_CONTENT_DELIVERY_NETWORKS = (1 << 11),
        
        CATEGORY_CRACKS_HACKING_ILLEGAL = (1 << 12),
        
        CATEGORY_DATING = (1 << 13),
        
        CATEGORY_DRUGS = (1 << 14),
        
        CATEGORY_ECOMMERCE_SHOPPING = (1 << 15),
        
        CATEGORY_EDUCATION_SCIENCE_RESEARCH = (1 << 16),
        
        CATEGORY_ENTERTAINMENT_HUMOR_HOBBY = (1 << 17),
        
        CATEGORY_EXPIRED_PARKED = (1 << 18),
        
        CATEGORY_FASHION_BEAUTY_COSMETICS = (1 << 19),
        
        CATEGORY_FILE_STORAGE = (1 << 20),
        
        CATEGORY_FOOD_DINING_RESTAURANTS = (1 << 21),
        
        CATEGORY_FORUMS_MESSAGE_BOARDS = (1 << 22),
        
        CATEGORY_GAMBLING = (1 << 23),
        
        CATEGORY_GAMES = (1 << 24),
        
        CATEGORY_GENERIC_NON_CATEGORIZED = (1 << 25),
        
        CATEGORY_GOVERNMENT = (1 << 26),
        
        CATEGORY_HATE_DISCRIMINATION_VIOLENCE = (1 << 27),
        
        CATEGORY_HEALTH_MEDICINE_FITNESS = (1 << 28),
        
        CATEGORY_JOBS_EMPLOYMENT_CAREER = (1 << 29),
        
        /// <summary>
        /// Up to this member a plain int shift is enough, since 1 &lt;&lt; 30 is still a positive
        /// int.
        /// </summary>
        CATEGORY_MESSAGING_CHAT = (1 << 30),
        
        /// <summary>
        /// 1UL is needed here because the int expression 1 &lt;&lt; 31 is negative, and a negative
        /// constant cannot convert to the ulong base type.
        /// </summary>
        CATEGORY_MOVIES = (1UL << 31),
        
        /// <summary>
        /// From bit 32 on, the left operand must be 64-bit. An int shift uses only the low five
        /// bits of its count, so 1 &lt;&lt; 32 would evaluate to 1 (bit 0) instead of 2^32.
        /// </summary>
        CATEGORY_MUSIC_RADIO = (1L << 32),
        
        CATEGORY_NETWORK_INFRASTRUCTURE = (1L << 33),
        
        CATEGORY_NEWS_MEDIA = (1L << 34),
        
        CATEGORY_NUDITY_PORNOGRAPHY = (1L << 35),
        
        CATEGORY_P2P_FILE_SHARING = (1L << 36),
        
        CATEGORY_PHOTO_SHARING = (1L << 37),
        
        CATEGORY_POLITICS = (1L << 38),
        
        CATEGORY_PORTALS = (1L << 39),
        
        CATEGORY_PROXY_ANONYMIZER = (1L << 40),
        
        CATEGORY_REAL_ESTATE_HOME_INTERIOR = (1L << 41),
        
        CATEGORY_RELIGIOUS = (1L << 42),
        
        CATEGORY_SEARCH_ENGINES = (1L << 43),
        
        CATEGORY_SELF_HARM = (1L << 44),
        
        CATEGORY_SOCIAL_NETWORKING = (1L << 45),
        
        CATEGORY_SOFTWARE_TECHNOLOGY_HARDWARE = (1L << 46),
        
        CATEGORY_SPORTS = (1L << 47),
        
        CATEGORY_TELEVISION = (1L << 48),
        
        CATEGORY_TRAVEL = (1L << 49),
        
        CATEGORY_USER_TRACKING = (1L << 50),
        
        CATEGORY_VIDEO_SHARING = (1L << 51),
        
        CATEGORY_WEAPONS = (1L << 52),
        
        CATEGORY_WEBMAIL = (1L << 53),
        
        /// <summary>
        /// This is one bit past CATEGORY_WEBMAIL. No entry in CATEGORY_NAMES maps to it, MapName
        /// never returns it, and UnMapName does not decode it.
        /// </summary>
        CATEGORY_MAXIMUM = (1L << 54)
    }
}
