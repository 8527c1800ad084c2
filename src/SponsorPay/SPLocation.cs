/*
 * Holds a location's longitude and latitude as two settable doubles.
 */
namespace SponsorPay {
    public class SPLocation {
        public double Long { get; set; }
        public double Lat { get; set; }
    }
}
