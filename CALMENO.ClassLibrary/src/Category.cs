/*
 * Catalog category with display order, name, page address, background icon, flags for new items,
 * packaging, certificates and express, and a list of excluded cities. DisplayName attributes
 * supply the Russian labels shown in a UI.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace CALMENO.ClassLibrary
{
    public class Category
    {
        [DisplayName("Id")]
        public int Id { get; set; }

        [DisplayName("Порядковый номер")]
        public int OrderNumber { get; set; }

        [DisplayName("Название")]
        public string Name { get; set; }

        [DisplayName("Адрес страницы")]
        public string URI { get; set; }
        [DisplayName("Бэкграунд")]
        public string BackgroundIcon { get; set; }
        [DisplayName("Новинки")]
        public bool ForNew { get; set; }
        [DisplayName("Упаковка")]
        public bool Pack { get; set; }
        [DisplayName("Сертификаты")]
        public bool ForCert { get; set; }
        [DisplayName("Экспресс")]
        public bool ForExpress { get; set; }
        public List<CityId> ExludedCitys { get; set; }
        [JsonIgnore]
        public string ImagePath
        {
            get
            {
                // Combines the folder IMG with the Id, for example IMG/7 for Id 7, using the
                // platform's separator; it is derived, so JsonIgnore keeps it out of JSON.
                return Path.Combine("IMG", Id.ToString());
            }
        }
    }
}
