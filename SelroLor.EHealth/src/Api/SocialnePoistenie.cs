/*
 * Social insurance that extends Poistenie with a cancellation flag and the insured person.
 */
namespace SelroLor.EHealth.Api
{
    public class SocialnePoistenie : Poistenie
    {
        public bool PriznakStorno { get; set; }

        public PoistenecSocialnehoPoistenia Poistenec { get; set; }
    }
}
