/*
 * Bus model template with a title and capacity, an optional active flag, a seat layout and photos.
 * Display names label the title and capacity. Browsable(false) hides the other members from
 * components that honour that attribute.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace JalveNor.model
{
    public class ModeloOnibus : CALDEVIAEntity
    {
        [Display(Name = "Título")]
        public string Titulo { get; set; }
        [Display(Name = "Capacidade")]
        public int Capacidade { get; set; }
        [Browsable(false)]
        public bool? Ativo { get; set; }
        [Browsable(false)]
        public virtual List<PoltronaModelo> PoltronasModelo { get; set; }
        [Browsable(false)]
        public virtual List<Anexo> Fotos { get; set; }
        public ModeloOnibus()
        {

        }
    }
    
}
