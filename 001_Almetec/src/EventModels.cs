/*
 * Defines the data shapes that move between the app and the event service. Event holds one event's
 * details, prices, ticket count and flags, and EventList wraps the collection the service returns.
 * BuyEventPlayload carries a purchase request. The card details page serializes a BuyEventPlayload
 * to JSON, posts it, and reads the response back into an EventList to find the event it just
 * bought.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec
{
    /// <summary>
    /// One event as read from the service's JSON by Newtonsoft.Json, which by default matches JSON
    /// keys to these property names without regard to case.
    /// </summary>
    public class Event
    {
        /// <summary>
        /// Price and PriceWithTax are stored independently and nothing here derives one from the
        /// other; the card page shows PriceWithTax with "n2", so 12.5 is displayed as "$ 12.50"
        /// under an en-US culture.
        /// </summary>
        public decimal Price { get; set; }
        public decimal PriceWithTax { get; set; }
        public int Id { get; set; }
        public string EventName { get; set; }
        public string shortDesc { get; set; }
        public string LongDesc { get; set; }
        /// <summary>
        /// DateTime, StartTime and EndTime are three separate values, and no ordering between them
        /// is enforced here.
        /// </summary>
        public DateTime DateTime { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string ShortImageUrl { get; set; }
        public string LongImageUrl { get; set; }
        /// <summary>
        /// No range is checked, so whatever count the service sends, including zero or a negative
        /// number, is stored as is.
        /// </summary>
        public int NoOfTicketsLeft { get; set; }
        public string IsLikedImage { get; set; }
        /// <summary>
        /// The converter is what Xamarin.Forms uses when it has to turn a string, such as a XAML
        /// attribute, into this property; being nullable, the flag can also be left unset (null)
        /// rather than true or false.
        /// </summary>
        [TypeConverter(typeof(VisualElement.VisibilityConverter))]
        public bool? IsLiked { get; set; }
        [TypeConverter(typeof(VisualElement.VisibilityConverter))]
        public bool? IsPaid { get; set; }
        /// <summary>
        /// IsPaid and IsNotPaid are stored separately and this class does not keep them opposite,
        /// so anything bound to both depends on the producer setting each one.
        /// </summary>
        [TypeConverter(typeof(VisualElement.VisibilityConverter))]
        public bool? IsNotPaid { get; set; }
        public string EventLink { get; set; }
        public string FbLink { get; set; }

        /// <summary>
        /// Every new Event starts with this initializer value; during deserialization it is
        /// replaced only when the JSON contains a QRCode key, and an explicit JSON null overwrites
        /// it with null.
        /// </summary>
        public string QRCode { get; set; } =  "iVBORw0KGgoAAAANSUhEUgAAAIUAAACFCAYAAAB12js8AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAArnSURBVHhe7ZKBiiO7sgTf///0eZrBC3J0onBaau8sdwJiGiqzSmbZ/xv890kN61t+Gr5HW9p99u/28WYO79KwvuWn4Xu0pd1n/24fb+bwLg3rW34avkdb2n327/bxZg7v0rC+5afhe7Sl3Wf/bh9vXocn2b3Pfdpi+5a38B412n5Luj++1+FJdu9zn7bYvuUtvEeNtt+S7o/vdXiS3fvcpy22b3kL71Gj7bek++N7HZ5k9z73aYvtW97Ce9Ro+y3p/vhehzPMTWI5sT5zSlJnlrQ5JZ/OTZLy8b0OZ5ibxHJifeaUpM4saXNKPp2bJOXjex3OMDeJ5cT6zClJnVnS5pR8OjdJysf3OpxhbhLLifWZU5I6s6TNKfl0bpKUj+91OMPcJJYb7X7bN9p77LeSNjdJysf3OpxhbhLLjXa/7RvtPfZbSZubJOXjex3OMDeJ5Ua73/aN9h77raTNTZLy8b0OZ5ibxHKj3W/7RnuP/VbS5iZJ+fhehzPMTWI5afuk3W/7u7TvWZ+5SVI+vtfhDHOTWE7aPmn32/4u7XvWZ26SlI/vdTjD3CSWk7ZP2v22v0v7nvWZmyTl43sdzjA3ieWk7ZN2v+3v0r5nfeYmSfn4XocnsfvMKUmdlS223+aU7Oa7pPvjex2exO4zpyR1VrbYfptTspvvku6P73V4ErvPnJLUWdli+21OyW6+S7o/vtfhSew+c0pSZ2WL7bc5Jbv5Lun++D4P75b85l1+t483c3iX5Dfv8rt9vJnDuyS/eZff7ePNHN4l+c27/G6/3/z++4NIP7SRWE7Y35WkzuxP4Pc/BWB/V5I6sz+B3/8UgP1dSerM/gR+/1MA9nclqTP7Exi/o/tR1mdOSer8TQ3rt7lJLD/BuNs9Yn3mlKTO39SwfpubxPITjLvdI9ZnTknq/E0N67e5SSw/wbjbPWJ95pSkzt/UsH6bm8TyE4y760fanBLLT9O+1/ZJu89+a8sr+2O+LrU5JZafpn2v7ZN2n/3Wllf2x3xdanNKLD9N+17bJ+0++60tr+yP+brU5pRYfpr2vbZP2n32W1te2R/z5xIlqdNotP1d7D3m1LB+m5vknXx8n4eUpE6j0fZ3sfeYU8P6bW6Sd/LxfR5SkjqNRtvfxd5jTg3rt7lJ3snH93lISeo0Gm1/F3uPOTWs3+YmeSe/toR0ZMZyYv3TOW2x/TanpM0psfyLPF1gRy0n1j+d0xbbb3NK2pwSy7/I0wV21HJi/dM5bbH9NqekzSmx/Is8XWBHLSfWP53TFttvc0ranBLLvxhzL+3A+5Ts5gb3zRbbZ95qnOiP73V4Et6nZDc3uG+22D7zVuNEf3yvw5PwPiW7ucF9s8X2mbcaJ/rjex2ehPcp2c0N7pstts+81TjRH9/rcAX79KeTfvMsSZ1Zkjqz5HROSerMPjrX4Qr26U8n/eZZkjqzJHVmyemcktSZfXSuwxXs059O+s2zJHVmSerMktM5Jakz++hchyvYpz+d9JtnSerMktSZJadzSlJn9tHJ4R9b0o2VpM1bieVGu89+a0u6MZsY81z+Y0u6sZK0eSux3Gj32W9tSTdmE2Oey39sSTdWkjZvJZYb7T77rS3pxmxizHP5jy3pxkrS5q3EcqPdZ7+1Jd2YTYz5usScktM5Jamz0kg7O5LUmSWpM9vyyv6Yr0vMKTmdU5I6K420syNJnVmSOrMtr+yP+brEnJLTOSWps9JIOzuS1JklqTPb8sr+mK9LzCk5nVOSOiuNtLMjSZ1ZkjqzLa/sX6a2xPxf07A+81ZyOm9NXKa2xPxf07A+81ZyOm9NXKa2xPxf07A+81ZyOm9NXKa2xPxf07A+81ZyOm9NjLmXZtinp0lv7Egsb7F7lhu2b/krjL3uCPv0NOmNHYnlLXbPcsP2LX+FsdcdYZ+eJr2xI7G8xe5Zbti+5a8w9roj7NPTpDd2JJa32D3LDdu3/BV0i4/s2nL3/t15C+/RlnRj5ffO998FaXHHlrv3785beI+2pBsrv3e+/y5Iizu23L1/d97Ce7Ql3Vj5vfP9d0Fa3LHl7v278xbeoy3pxsrHTg7/aKSdWeN0v81NI+3MGmmnseWV/TF/LlEj7cwap/ttbhppZ9ZIO40tr+yP+XOJGmln1jjdb3PTSDuzRtppbHllf8yfS9RIO7PG6X6bm0bamTXSTmPLK/tj/lwyjbQzSyw3uE8/jb1/OqfGK/0xfy6ZRtqZJZYb3Kefxt4/nVPjlf6YP5dMI+3MEssN7tNPY++fzqnxSn/Mn0umkXZmieUG9+mnsfdP59R4pT/m6xJzukt7z/qWn8bea3PTsD5z+uhchzPM6S7tPetbfhp7r81Nw/rM6aNzHc4wp7u096xv+WnsvTY3Deszp4/OdTjDnO7S3rO+5aex99rcNKzPnH53vv8WpEOzJHVWGtZnTonlxPrMaUu6sZK8k9e/kkcoSZ2VhvWZU2I5sT5z2pJurCTv5PWv5BFKUmelYX3mlFhOrM+ctqQbK8k7ef0reYSS1FlpWJ85JZYT6zOnLenGSvJOPr7X4Qxz2pJurCSps5Kkzixp89Zd0s3Zdxh76yPMaUu6sZKkzkqSOrOkzVt3STdn32HsrY8wpy3pxkqSOitJ6sySNm/dJd2cfYextz7CnLakGytJ6qwkqTNL2rx1l3Rz9h0uW+nwLPl0flqSOrMkdWaNtLMjsTxxafEIJZ/OT0tSZ5akzqyRdnYklicuLR6h5NP5aUnqzJLUmTXSzo7E8sSlxSOUfDo/LUmdWZI6s0ba2ZFYnnitdSPtj2afEstbeK+VWG5wnxqpv/+vtEn6USvYp8TyFt5rJZYb3KdG6u//K22SftQK9imxvIX3WonlBvepkfr7/0qbpB+1gn1KLG/hvVZiucF9aqT++D4P79ZIO427pJuzJHVmDeu3eWtizHP5Lo2007hLujlLUmfWsH6btybGPJfv0kg7jbukm7MkdWYN67d5a2LMc/kujbTTuEu6OUtSZ9awfpu3JsbcSzvYfctb7F6bU5I6s0bbJ3fsj+91eBK7b3mL3WtzSlJn1mj75I798b0OT2L3LW+xe21OSerMGm2f3LE/vtfhSey+5S12r80pSZ1Zo+2TO/bH9zqcYW4Sywn79DTpjVkj7awkqXNSkjqzj851OMPcJJYT9ulp0huzRtpZSVLnpCR1Zh+d63CGuUksJ+zT06Q3Zo20s5KkzklJ6sw+OtfhDHOTWE7Yp6dJb8waaWclSZ2TktSZfXSuwxnmJjmdU+PuPrF95pTcnSdGb73E3CSnc2rc3Se2z5ySu/PE6K2XmJvkdE6Nu/vE9plTcneeGL31EnOTnM6pcXef2D5zSu7OE6O3XmJuEssN22dOjbQz25Ju7GiknZUk5eN7Hc4wN4nlhu0zp0bamW1JN3Y00s5KkvLxvQ5nmJvEcsP2mVMj7cy2pBs7GmlnJUn5+F6HM8xNYrlh+8ypkXZmW9KNHY20s5KkfHyvw5O099mnhvXbnBqn+5aTtp8Ye/tHVrT32aeG9ducGqf7lpO2nxh7+0dWtPfZp4b125wap/uWk7afGHv7R1a099mnhvXbnBqn+5aTtp8Ye89H7pakzp0Sy4n1LSfsUyPtzBLLvxjz59LdktS5U2I5sb7lhH1qpJ1ZYvkXY/5culuSOndKLCfWt5ywT420M0ss/2LMn0t3S1LnTonlxPqWE/apkXZmieVf+Ku//I/x33//Dy1zAIDBYpDXAAAAAElFTkSuQmCC";
    }

    /// <summary>
    /// Wrapper for the service response, whose events sit under an Events key; if that key is
    /// absent the property stays null.
    /// </summary>
    public class EventList
    {
        /// <summary>
        /// ObservableCollection raises change notifications, so UI lists bound to it update when
        /// items are added or removed.
        /// </summary>
        public ObservableCollection<Event> Events { get; set; }
    }

    /// <summary>
    /// Request body for buying an event; it is serialized with these property names as its JSON
    /// keys.
    /// </summary>
    public class BuyEventPlayload
    {
        public int SchoolId { get; set; }
        public int UserId { get; set; }
        public int EventId { get; set; }
        public string FullName { get; set; }
        public string CardNumber { get; set; }
        public string ExpDate { get; set; }
        public string CVV { get; set; }
        /// <summary>
        /// A string passed through unchanged from the page that opened the card popup.
        /// </summary>
        public string Discount { get; set; }
    }
}
