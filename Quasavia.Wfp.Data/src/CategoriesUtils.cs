/*
 * Turns category ids into labels for people to read. CategoryIdToHumanString is an exact-match
 * table from snake_case id to label, and it throws on any id it does not know.
 * CategoryIdsToHumanString applies that table to a whole list in order. AvailableCategories hands
 * out the id list kept in WebMonitor.Types.CategoryUtils, so the set of offered ids lives in one
 * place.
 */
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    public class CategoriesUtils
    {
        /// <summary>
        /// Keeps input order and duplicates, so [dating, drugs, dating] gives [Dating, Drugs,
        /// Dating]. An empty list gives an empty list. A single unknown id throws out of the loop,
        /// and no partial list is returned.
        /// </summary>
        public static List<string> CategoryIdsToHumanString(List<string> categoryIds)
        {
            List<string> names = new List<string>();

            foreach(var id in categoryIds)
            {
                names.Add(CategoryIdToHumanString(id));
            }

            return names;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: dating gives Dating, while Dating throws. A null
        /// id also reaches default, so it throws too.
        /// </summary>
        public static string CategoryIdToHumanString(string categoryId)
        {
            switch (categoryId)
            {
                case "adult_themes_sexuality":
                    return "Adult Themes/Sexuality";
                case "advertising":
                    return "Advertising";
                case "alcohol_tobacco":
                    return "Alcohol/Tobacco";
                // The table also maps ids that AvailableCategories does not list, such as
                // anime_manga_webcomic, automotive, movies and video_sharing, so labels for those
                // still resolve.
                case "anime_manga_webcomic":
                    return "Anime/Manga/Webcomic";
                case "arts_society_culture":
                    return "Arts/Society/Culture";
                case "automotive":
                    return "Automotive";
                case "banking_insurance_finance":
                    return "Banking/Insurance/Finance";
                case "blogs_personal":
                    return "Blogs/Personal Sites";
                case "business_services_industry":
                    return "Business/Services/Industry";
                case "classifieds_auctions":
                    return "Classifieds/Auctions";
                case "content_delivery_networks":
                    return "Content Delivery Networks";
                case "crypto_currency_mining":
                    return "Crypto Currency/Mining";
                case "cracks_hacking_illegal":
                    return "Cracks/Hacking/Illegal";
                case "dating":
                    return "Dating";
                case "drugs":
                    return "Drugs";
                case "ecommerce_shopping":
                    return "E-Commerce/Shopping";
                case "education_science_research":
                    return "Education/Science/Research";
                case "entertainment_humor_hobby":
                    return "Entertainment/Humor/Hobby";
                case "expired_parked":
                    // Labels do not follow from ids by any rule, as expired_parked giving Expired
                    // and Parked Domains and webmail giving WebMail show, so each new id needs its
                    // own case here.
                    return "Expired and Parked Domains";
                case "fashion_beauty_cosmetics":
                    return "Fashion/Beauty/Cosmetics";
                case "file_storage":
                    return "File Storage";
                case "food_dining_restaurants":
                    return "Food/Dining/Restaurants";
                case "forums_message_boards":
                    return "Forums/Message Boards";
                case "gambling":
                    return "Gambling";
                case "games":
                    return "Games";
                case "generative_ai":
                    return "Generative AI";
                case "generic_non_categorized":
                    return "Generic/Non categorized";
                case "government":
                    return "Government";
                case "hate_discrimination_violence":
                    return "Hate/Discrimination/Violence";
                case "health_medicine_fitness":
                    return "Health/Medicine/Fitness";
                case "jobs_employment_career":
                    return "Jobs/Employment/Career";
                case "messaging_chat":
                    return "Messaging/Chat";
                case "movies":
                    return "Movies";
                case "music_radio":
                    return "Music/Radio";
                case "network_infrastructure":
                    return "Network Infrastructure";
                case "news_media":
                    return "News/Media";
                case "nudity_pornography":
                    return "Nudity/Pornography";
                case "p2p_file_sharing":
                    return "P2P File Sharing";
                case "photo_sharing":
                    return "Photo Sharing";
                case "politics":
                    return "Politics";
                case "portals":
                    return "Portals";
                case "proxy_anonymizer":
                    return "Proxy/Anonymizer";
                case "real_estate_home_interior":
                    return "Real Estate/Home/Interior";
                case "religious":
                    return "Religious";
                case "search_engines":
                    return "Search Engines";
                case "self_harm":
                    return "Self Harm";
                case "social_networking":
                    return "Social Networking";
                case "software_technology_hardware":
                    return "Software/Technology/Hardware";
                case "sports":
                    return "Sports";
                case "streaming_video_television":
                    return "Streaming Video/Television";
                case "transportation":
                    return "Transportation";
                case "travel":
                    return "Travel";
                case "user_tracking":
                    return "User Tracking";
                case "video_sharing":
                    return "Video Sharing";
                case "weapons":
                    return "Weapons";
                case "webmail":
                    return "WebMail";
                default:
                    // The exception message ends with the id that failed; for an id foo it reads
                    // cannot map category id to human string foo.
                    throw new Exception("cannot map category id to human string " + categoryId);
            }
        }

        /// <summary>
        /// Each read calls the CATEGORY_NAMES getter, which builds a new list every time. A caller
        /// may therefore change the returned list without affecting later reads.
        /// </summary>
        public static List<string> AvailableCategories { get { return WebMonitor.Types.CategoryUtils.CATEGORY_NAMES; } }
    }
}
