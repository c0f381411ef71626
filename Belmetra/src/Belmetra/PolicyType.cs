/*
 * Policy settings identified by fixed integers, grouped as sensitivity checks, disabled data
 * sources, index location and indexing controls, and UI lockouts.
 */
namespace Belmetra {
    public enum PolicyType {
        /// <summary>
        /// Numbering starts at 1, so default(PolicyType) matches no named member.
        /// </summary>
        CheckSensibility = 1,
        IndexSensibleData = 2,
        IncludeAdditionalAddresses = 3,
        ListSensibleData = 4, 

        DisablePST = 5,
        DisableExchange = 6,
        DisablePublicFolder = 7,
        DisableLocalFiles = 8,
        DisableNetworkFiles = 9,
        DisableUpdates = 10,

        SharedIndexPathFix = 11,
        SharedIndexPathUsed = 12,
        DisableIndexing = 13,
        DisableIndexPathChange = 14,
        IndexPath = 15,
        DisableIndexClearing = 16,

        DisableOptions = 17,
        DisableWizard = 18
    }

}
