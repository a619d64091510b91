/*
 * Reads dentists from the Dentistas table and maps each row to a Dentistas object. Select first
 * passes every filter through Filtro, so a blank one becomes null, then hands the three values to
 * Common.Select as @p0 to @p2. In the SQL, a null parameter makes its condition true, which drops
 * that filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ALVATIA
{
    public class Dentistas
    {
        public int IdDentista { get; set; }
        public string Nome { get; set; }
        public string Especialidade { get; set; }
        public string Endereco { get; set; }
        public string Telefone { get; set; }
        public string Mapa { get; set; }

        /// <summary>
        /// Each filter applies only when it is not null or blank: the name contains Nome, the specialties
        /// contain Especialidade, the city equals Cidade.
        /// </summary>
        public static List<Dentistas> Select(string Nome, string Especialidade, string Cidade)
        {
            // Nome and Especialidade match as substrings, with % on both sides, while Cidade must
            // match exactly; a stored "implante, periodontia" is found by "periodontia".
            DataTable Tabela = Common.Select(@"SELECT * FROM Dentistas WHERE (@p0 IS NULL OR Nome LIKE '%' || @p0 || '%')
                AND (@p1 IS NULL OR Especialidade LIKE '%' || @p1 || '%') AND (@p2 IS NULL OR Cidade = @p2)",
                Filtro(Nome), Filtro(Especialidade), Filtro(Cidade));
            // The text columns are cast with (string), so a row holding NULL in any of them throws
            // InvalidCastException.
            return Tabela.Rows.Cast<DataRow>().Select(Row => new Dentistas
            {
                IdDentista = Convert.ToInt32(Row["IdDentista"]),
                Nome = (string)Row["Nome"],
                Especialidade = (string)Row["Especialidade"],
                Endereco = (string)Row["Endereco"],
                Telefone = (string)Row["Telefone"],
                Mapa = (string)Row["Mapa"]
            }).ToList();
        }

        static string Filtro(string Valor)
        {
            // Whitespace-only input also counts as blank, so a city of " " turns into null and is
            // not used as a filter.
            return string.IsNullOrWhiteSpace(Valor) ? null : Valor;
        }
    }
}
