/*
 * Empty abstract base that lets PouzityLiecebnyProstriedok hold, for instance, a Liek or a
 * ZdravotnickaPomocka.
 */
namespace SelroLor.EHealth.Api {
    public abstract class LiecebnyProstriedok {
    }
}
