/*
 * Defines the built-in site categories as single bits of a 64-bit flags enum, so a set of
 * categories is stored as one ulong and tested with bitwise AND or HasFlag. CATEGORY_NONE is zero
 * and matches no category; every other member shifts 1ul by a distinct position.
 */
using System;

namespace WebMonitor.Types
{
    [Flags]
    public enum BuildInCategories : ulong
    {
        /// <summary>
        /// Bits 0, 4, 31, 39 and 48 are not given to any member, so a value with one of them set
        /// prints as a number rather than as names.
        /// </summary>
        CATEGORY_NONE                               = 0UL,
        /// <summary>
        /// Bit positions are explicit and need not follow declaration order: TRANSPORTATION holds
        /// bit 6 while the next member holds bit 5, so a new member must pick a position no other
        /// line uses.
        /// </summary>
        CATEGORY_ADULT_THEMES_SEXUALITY             = 1ul << 1,
        CATEGORY_ADVERTISING                        = 1ul << 2,
        CATEGORY_ALCOHOL_TOBACCO                    = 1ul << 3, 
        CATEGORY_TRANSPORTATION                     = 1ul << 6,

        CATEGORY_ARTS_SOCIETY_CULTURE               = 1ul << 5,
        CATEGORY_BANKING_INSURANCE_FINANCE          = 1ul << 7,
        CATEGORY_BLOGS_PERSONAL                     = 1ul << 8,
        CATEGORY_BUSINESS_SERVICES_INDUSTRY         = 1ul << 9,
        CATEGORY_CLASSIFIEDS_AUCTIONS               = 1ul << 10,
        CATEGORY_CONTENT_DELIVERY_NETWORKS          = 1ul << 11,
        CATEGORY_CRACKS_HACKING_ILLEGAL             = 1ul << 12,
        /// <summary>
        /// Members are placed by name, not by bit: this one takes bit 54 among neighbours in the 12
        /// to 14 range.
        /// </summary>
        CATEGORY_CRYPTO_CURRENCY_MINING             = 1ul << 54,
        CATEGORY_DATING                             = 1ul << 13,
        CATEGORY_DRUGS                              = 1ul << 14,
        CATEGORY_ECOMMERCE_SHOPPING                 = 1ul << 15,
        CATEGORY_EDUCATION_SCIENCE_RESEARCH         = 1ul << 16,
        CATEGORY_ENTERTAINMENT_HUMOR_HOBBY          = 1ul << 17,
        CATEGORY_EXPIRED_PARKED                     = 1ul << 18,
        CATEGORY_FASHION_BEAUTY_COSMETICS           = 1ul << 19,
        CATEGORY_FILE_STORAGE                       = 1ul << 20,
        CATEGORY_FOOD_DINING_RESTAURANTS            = 1ul << 21,
        CATEGORY_FORUMS_MESSAGE_BOARDS              = 1ul << 22,
        CATEGORY_GAMBLING                           = 1ul << 23,
        CATEGORY_GAMES                              = 1ul << 24,
        CATEGORY_GENERATIVE_AI                      = 1ul << 55,
        CATEGORY_GENERIC_NON_CATEGORIZED            = 1ul << 25,
        CATEGORY_GOVERNMENT                         = 1ul << 26,
        CATEGORY_HATE_DISCRIMINATION_VIOLENCE       = 1ul << 27,
        CATEGORY_HEALTH_MEDICINE_FITNESS            = 1ul << 28,
        CATEGORY_JOBS_EMPLOYMENT_CAREER             = 1ul << 29,
        CATEGORY_MESSAGING_CHAT                     = 1ul << 30,
        CATEGORY_MUSIC_RADIO                        = 1ul << 32,
        CATEGORY_NETWORK_INFRASTRUCTURE             = 1ul << 33,
        CATEGORY_NEWS_MEDIA                         = 1ul << 34,
        CATEGORY_NUDITY_PORNOGRAPHY                 = 1ul << 35,
        CATEGORY_P2P_FILE_SHARING                   = 1ul << 36,
        CATEGORY_PHOTO_SHARING                      = 1ul << 37,
        CATEGORY_POLITICS                           = 1ul << 38,
        CATEGORY_PROXY_ANONYMIZER                   = 1ul << 40,
        CATEGORY_REAL_ESTATE_HOME_INTERIOR          = 1ul << 41,
        CATEGORY_RELIGIOUS                          = 1ul << 42,
        CATEGORY_SEARCH_ENGINES                     = 1ul << 43,
        CATEGORY_SELF_HARM                          = 1ul << 44,
        CATEGORY_SOCIAL_NETWORKING                  = 1ul << 45,
        CATEGORY_SOFTWARE_TECHNOLOGY_HARDWARE       = 1ul << 46,
        CATEGORY_SPORTS                             = 1ul << 47,
        CATEGORY_STREAMING_VIDEO_TELEVISION         = 1ul << 51,
        CATEGORY_TRAVEL                             = 1ul << 49,
        CATEGORY_USER_TRACKING                      = 1ul << 50,
        CATEGORY_WEAPONS                            = 1ul << 52,
        CATEGORY_WEBMAIL                            = 1ul << 53,
        /// <summary>
        /// The highest bit in use, 56, so every other category is a smaller value; e.g. ADVERTISING
        /// | WEBMAIL is 4 + 2^53, below 2^56.
        /// </summary>
        CATEGORY_MAXIMUM                            = 1ul << 56
        
    };
        
}
