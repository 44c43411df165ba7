/*
 * Converts between category id strings and BuildInCategories values. CATEGORY_NAMES lists the
 * supported ids. MapName turns one id into a single enum value. UnMapName turns a ulong bit mask
 * back into the ids whose enum value shares a bit with it. All three members carry the same ids in
 * the same order, so a new category must be added to each of them and to BuildInCategories to be
 * recognised in both directions.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebMonitor.Types
{
    public class CategoryUtils
    {
        /// <summary>
        /// A new list is built on every read, so callers can sort or edit the result without
        /// changing what other callers get; the cost is an allocation per read.
        /// </summary>
        public static List<string> CATEGORY_NAMES
        {
            get
            {
                return new List<string>()
                {
                    "adult_themes_sexuality",
                    "advertising",
                    "alcohol_tobacco",
                    "arts_society_culture",
                    "banking_insurance_finance",
                    "blogs_personal",
                    "business_services_industry",
                    "classifieds_auctions",
                    "content_delivery_networks",
                    "cracks_hacking_illegal",
                    "crypto_currency_mining",
                    "dating",
                    "drugs",
                    "ecommerce_shopping",
                    "education_science_research",
                    "entertainment_humor_hobby",
                    "expired_parked",
                    "fashion_beauty_cosmetics",
                    "file_storage",
                    "food_dining_restaurants",
                    "forums_message_boards",
                    "gambling",
                    "games",
                    "generative_ai",
                    "generic_non_categorized",
                    "government",
                    "hate_discrimination_violence",
                    "health_medicine_fitness",
                    "jobs_employment_career",
                    "messaging_chat",
                    "music_radio",
                    "network_infrastructure",
                    "news_media",
                    "nudity_pornography",
                    "p2p_file_sharing",
                    "photo_sharing",
                    "politics",
                    "proxy_anonymizer",
                    "real_estate_home_interior",
                    "religious",
                    "search_engines",
                    "self_harm",
                    "social_networking",
                    "software_technology_hardware",
                    "sports",
                    "streaming_video_television",
                    "transportation",
                    "travel",
                    "user_tracking",
                    "weapons",
                    "webmail",
                };
            }
        }

        /// <summary>
        /// Case-insensitive lookup: dating, Dating and DATING all give CATEGORY_DATING. Any id
        /// without a case gives CATEGORY_NONE rather than an error. That includes ids such as
        /// movies, which CategoriesUtils can still label.
        /// </summary>
        public static BuildInCategories MapName(string name)
        {
            // Because the input is lower-cased, every case label must be written in lower case, or
            // it could never match. A null name throws here before any comparison.
            switch (name.ToLower())
            {
                // The id text in each case matches the entry in CATEGORY_NAMES and the string
                // UnMapName adds for the same enum value.
                case "adult_themes_sexuality":
                    return BuildInCategories.CATEGORY_ADULT_THEMES_SEXUALITY;
                case "advertising":
                    return BuildInCategories.CATEGORY_ADVERTISING;
                case "alcohol_tobacco":
                    return BuildInCategories.CATEGORY_ALCOHOL_TOBACCO;
                case "arts_society_culture":
                    return BuildInCategories.CATEGORY_ARTS_SOCIETY_CULTURE;
                case "banking_insurance_finance":
                    return BuildInCategories.CATEGORY_BANKING_INSURANCE_FINANCE;
                case "blogs_personal":
                    return BuildInCategories.CATEGORY_BLOGS_PERSONAL;
                case "business_services_industry":
                    return BuildInCategories.CATEGORY_BUSINESS_SERVICES_INDUSTRY;
                case "classifieds_auctions":
                    return BuildInCategories.CATEGORY_CLASSIFIEDS_AUCTIONS;
                case "content_delivery_networks":
                    return BuildInCategories.CATEGORY_CONTENT_DELIVERY_NETWORKS;
                case "cracks_hacking_illegal":
                    return BuildInCategories.CATEGORY_CRACKS_HACKING_ILLEGAL;
                case "crypto_currency_mining":
                    return BuildInCategories.CATEGORY_CRYPTO_CURRENCY_MINING;
                case "dating":
                    return BuildInCategories.CATEGORY_DATING;
                case "drugs":
                    return BuildInCategories.CATEGORY_DRUGS;
                case "ecommerce_shopping":
                    return BuildInCategories.CATEGORY_ECOMMERCE_SHOPPING;
                case "education_science_research":
                    return BuildInCategories.CATEGORY_EDUCATION_SCIENCE_RESEARCH;
                case "entertainment_humor_hobby":
                    return BuildInCategories.CATEGORY_ENTERTAINMENT_HUMOR_HOBBY;
                case "expired_parked":
                    return BuildInCategories.CATEGORY_EXPIRED_PARKED;
                case "fashion_beauty_cosmetics":
                    return BuildInCategories.CATEGORY_FASHION_BEAUTY_COSMETICS;
                case "file_storage":
                    return BuildInCategories.CATEGORY_FILE_STORAGE;
                case "food_dining_restaurants":
                    return BuildInCategories.CATEGORY_FOOD_DINING_RESTAURANTS;
                case "forums_message_boards":
                    return BuildInCategories.CATEGORY_FORUMS_MESSAGE_BOARDS;
                case "gambling":
                    return BuildInCategories.CATEGORY_GAMBLING;
                case "games":
                    return BuildInCategories.CATEGORY_GAMES;
                case "generative_ai":
                    return BuildInCategories.CATEGORY_GENERATIVE_AI;
                case "generic_non_categorized":
                    return BuildInCategories.CATEGORY_GENERIC_NON_CATEGORIZED;
                case "government":
                    return BuildInCategories.CATEGORY_GOVERNMENT;
                case "hate_discrimination_violence":
                    return BuildInCategories.CATEGORY_HATE_DISCRIMINATION_VIOLENCE;
                case "health_medicine_fitness":
                    return BuildInCategories.CATEGORY_HEALTH_MEDICINE_FITNESS;
                case "jobs_employment_career":
                    return BuildInCategories.CATEGORY_JOBS_EMPLOYMENT_CAREER;
                case "messaging_chat":
                    return BuildInCategories.CATEGORY_MESSAGING_CHAT;
                case "music_radio":
                    return BuildInCategories.CATEGORY_MUSIC_RADIO;
                case "network_infrastructure":
                    return BuildInCategories.CATEGORY_NETWORK_INFRASTRUCTURE;
                case "news_media":
                    return BuildInCategories.CATEGORY_NEWS_MEDIA;
                case "nudity_pornography":
                    return BuildInCategories.CATEGORY_NUDITY_PORNOGRAPHY;
                case "p2p_file_sharing":
                    return BuildInCategories.CATEGORY_P2P_FILE_SHARING;
                case "photo_sharing":
                    return BuildInCategories.CATEGORY_PHOTO_SHARING;
                case "politics":
                    return BuildInCategories.CATEGORY_POLITICS;
                case "proxy_anonymizer":
                    return BuildInCategories.CATEGORY_PROXY_ANONYMIZER;
                case "real_estate_home_interior":
                    return BuildInCategories.CATEGORY_REAL_ESTATE_HOME_INTERIOR;
                case "religious":
                    return BuildInCategories.CATEGORY_RELIGIOUS;
                case "search_engines":
                    return BuildInCategories.CATEGORY_SEARCH_ENGINES;
                case "self_harm":
                    return BuildInCategories.CATEGORY_SELF_HARM;
                case "social_networking":
                    return BuildInCategories.CATEGORY_SOCIAL_NETWORKING;
                case "software_technology_hardware":
                    return BuildInCategories.CATEGORY_SOFTWARE_TECHNOLOGY_HARDWARE;
                case "sports":
                    return BuildInCategories.CATEGORY_SPORTS;
                case "streaming_video_television":
                    return BuildInCategories.CATEGORY_STREAMING_VIDEO_TELEVISION;
                case "transportation":
                    return BuildInCategories.CATEGORY_TRANSPORTATION;
                case "travel":
                    return BuildInCategories.CATEGORY_TRAVEL;
                case "user_tracking":
                    return BuildInCategories.CATEGORY_USER_TRACKING;
                case "weapons":
                    return BuildInCategories.CATEGORY_WEAPONS;
                case "webmail":
                    return BuildInCategories.CATEGORY_WEBMAIL;
            }

            // Reached for every name not matched above, so callers can test for CATEGORY_NONE to
            // detect an unknown id.
            return BuildInCategories.CATEGORY_NONE;
        }

        /// <summary>
        /// Treats v as a combination of BuildInCategories values. Each test ANDs v with one value
        /// and adds that id when any bit is shared. Names come out in the fixed order of these
        /// tests, not in bit order, and v = 0 gives an empty list.
        /// </summary>
        public static List<string> UnMapName(ulong v)
        {
            List<string> names = new List<string>();

            // Example: with v = (ulong)CATEGORY_DATING | (ulong)CATEGORY_DRUGS, only the dating
            // and drugs tests below give a non-zero result, so the list is [dating, drugs].
            if ((v & (ulong)BuildInCategories.CATEGORY_ADULT_THEMES_SEXUALITY) != 0)
            {
                names.Add("adult_themes_sexuality");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_ADVERTISING) != 0)
            {
                names.Add("advertising");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_ALCOHOL_TOBACCO) != 0)
            {
                names.Add("alcohol_tobacco");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_ARTS_SOCIETY_CULTURE) != 0)
            {
                names.Add("arts_society_culture");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_BANKING_INSURANCE_FINANCE) != 0)
            {
                names.Add("banking_insurance_finance");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_BLOGS_PERSONAL) != 0)
            {
                names.Add("blogs_personal");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_BUSINESS_SERVICES_INDUSTRY) != 0)
            {
                names.Add("business_services_industry");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_CLASSIFIEDS_AUCTIONS) != 0)
            {
                names.Add("classifieds_auctions");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_CONTENT_DELIVERY_NETWORKS) != 0)
            {
                names.Add("content_delivery_networks");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_CRACKS_HACKING_ILLEGAL) != 0)
            {
                names.Add("cracks_hacking_illegal");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_CRYPTO_CURRENCY_MINING) != 0)
            {
                names.Add("crypto_currency_mining");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_DATING) != 0)
            {
                names.Add("dating");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_DRUGS) != 0)
            {
                names.Add("drugs");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_ECOMMERCE_SHOPPING) != 0)
            {
                names.Add("ecommerce_shopping");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_EDUCATION_SCIENCE_RESEARCH) != 0)
            {
                names.Add("education_science_research");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_ENTERTAINMENT_HUMOR_HOBBY) != 0)
            {
                names.Add("entertainment_humor_hobby");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_EXPIRED_PARKED) != 0)
            {
                names.Add("expired_parked");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_FASHION_BEAUTY_COSMETICS) != 0)
            {
                names.Add("fashion_beauty_cosmetics");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_FILE_STORAGE) != 0)
            {
                names.Add("file_storage");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_FOOD_DINING_RESTAURANTS) != 0)
            {
                names.Add("food_dining_restaurants");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_FORUMS_MESSAGE_BOARDS) != 0)
            {
                names.Add("forums_message_boards");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_GAMBLING) != 0)
            {
                names.Add("gambling");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_GAMES) != 0)
            {
                names.Add("games");
            }

            // The tests are independent of one another, so a bit in v that belongs to none of the
            // listed values is ignored without any error.
            if ((v & (ulong)BuildInCategories.CATEGORY_GENERATIVE_AI) != 0)
            {
                names.Add("generative_ai");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_GENERIC_NON_CATEGORIZED) != 0)
            {
                names.Add("generic_non_categorized");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_GOVERNMENT) != 0)
            {
                names.Add("government");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_HATE_DISCRIMINATION_VIOLENCE) != 0)
            {
                names.Add("hate_discrimination_violence");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_HEALTH_MEDICINE_FITNESS) != 0)
            {
                names.Add("health_medicine_fitness");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_JOBS_EMPLOYMENT_CAREER) != 0)
            {
                names.Add("jobs_employment_career");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_MESSAGING_CHAT) != 0)
            {
                names.Add("messaging_chat");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_MUSIC_RADIO) != 0)
            {
                names.Add("music_radio");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_NETWORK_INFRASTRUCTURE) != 0)
            {
                names.Add("network_infrastructure");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_NEWS_MEDIA) != 0)
            {
                names.Add("news_media");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_NUDITY_PORNOGRAPHY) != 0)
            {
                names.Add("nudity_pornography");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_P2P_FILE_SHARING) != 0)
            {
                names.Add("p2p_file_sharing");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_PHOTO_SHARING) != 0)
            {
                names.Add("photo_sharing");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_POLITICS) != 0)
            {
                names.Add("politics");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_PROXY_ANONYMIZER) != 0)
            {
                names.Add("proxy_anonymizer");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_REAL_ESTATE_HOME_INTERIOR) != 0)
            {
                names.Add("real_estate_home_interior");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_RELIGIOUS) != 0)
            {
                names.Add("religious");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_SEARCH_ENGINES) != 0)
            {
                names.Add("search_engines");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_SELF_HARM) != 0)
            {
                names.Add("self_harm");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_SOCIAL_NETWORKING) != 0)
            {
                names.Add("social_networking");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_SOFTWARE_TECHNOLOGY_HARDWARE) != 0)
            {
                names.Add("software_technology_hardware");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_SPORTS) != 0)
            {
                names.Add("sports");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_STREAMING_VIDEO_TELEVISION) != 0)
            {
                names.Add("streaming_video_television");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_TRANSPORTATION) != 0)
            {
                names.Add("transportation");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_TRAVEL) != 0)
            {
                names.Add("travel");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_USER_TRACKING) != 0)
            {
                names.Add("user_tracking");
            }

            if ((v & (ulong)BuildInCategories.CATEGORY_WEAPONS) != 0)
            {
                names.Add("weapons");
            }

            // This is the last test; a category that MapName accepts but that has no test here
            // would never be reported back by name.
            if ((v & (ulong)BuildInCategories.CATEGORY_WEBMAIL) != 0)
            {
                names.Add("webmail");
            }

            // The list is new for each call. Each id appears at most once, because each test runs
            // a single time.
            return names;
        }
    }
}
