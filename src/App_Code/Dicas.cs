/*
 * Loads health tips from the Dicas table. Select returns the tips whose title contains Titulo, or
 * all tips when it is null, newest first. SelectById fetches one tip by key. Both send their SQL
 * through Common.Select and map the rows with Read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ALVATIA
{
    public class Dicas
    {
        public int IdDica { get; set; }
        public string Titulo { get; set; }
        public string Texto { get; set; }
        public DateTime Data { get; set; }

        /// <summary>
        /// Every tip when Titulo is null, else those whose title contains it; newest first.
        /// </summary>
        public static List<Dicas> Select(string Titulo)
        {
            // An empty Titulo is not turned into null, but '%' || '' || '%' still matches every
            // non-null title.
            return Read(Common.Select("SELECT * FROM Dicas WHERE @p0 IS NULL OR Titulo LIKE '%' || @p0 || '%' ORDER BY Data DESC", Titulo));
        }

        public static Dicas SelectById(int IdDica)
        {
            // Single throws when no row has this id, so callers must handle an unknown id.
            return Read(Common.Select("SELECT * FROM Dicas WHERE IdDica = @p0", IdDica)).Single();
        }

        static List<Dicas> Read(DataTable Tabela)
        {
            return Tabela.Rows.Cast<DataRow>().Select(Row => new Dicas
            {
                IdDica = Convert.ToInt32(Row["IdDica"]),
                Titulo = (string)Row["Titulo"],
                Texto = (string)Row["Texto"],
                Data = Convert.ToDateTime(Row["Data"])
            }).ToList();
        }
    }
}
