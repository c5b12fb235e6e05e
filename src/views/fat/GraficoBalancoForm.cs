/*
 * Builds a yearly income-versus-expense chart. The user picks a year in a small fixed dialog, and
 * the Gerar button runs GerarGrafico, which reads expenses and receivables for that year through
 * Utils.GetContext and totals them per month. It then embeds the figures in an HTML page that a
 * ReportBrowser shows modally. Three series (receivables, expenses and their difference) line up
 * with the same twelve month labels.
 */
using Humanizer;
using OxyPlot;
using OxyPlot.Series;
using JalveNor.model;
using JalveNor.ReportViewer;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views.fat
{
    /// <summary>
    /// Exibe o saldo de receitas e despesas mês a mês para um ano selecionado
    /// utilizando um gráfico Chart.js exibido no navegador de relatórios.
    /// </summary>
    public class GraficoBalancoForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private ComboBox cmbAno;
        private GroupBox groupBox1;

        public GraficoBalancoForm()
        {
            InitializeComponent();

            // preenche anos do select
            int anoAtual = DateTime.Now.Year;
            // Adds seven years as strings, from three before the current year to three after it;
            // GerarGrafico converts the chosen string back with Convert.ToInt32.
            for (int ano = anoAtual - 3; ano <= anoAtual + 3; ano++)
                cmbAno.Items.Add(ano.ToString());

            // Index 3 is the fourth of the seven items, which is the current year because three
            // earlier years come before it.
            cmbAno.SelectedIndex = 3; // ano atual
        }

        /// <summary>
        /// The queries run at once through ToList, and ShowDialog blocks this call until the chart
        /// window is closed.
        /// </summary>
        public void GerarGrafico()
        {
            // Calcula o primeiro dia de cada mês do ano selecionado
            var primeiroDia = new DateTime(Convert.ToInt32(cmbAno.SelectedItem), 1, 1);
            // The filters below compare .Date values against this day, so entries at any time on
            // December 31 are still counted.
            var ultimoDia = new DateTime(Convert.ToInt32(cmbAno.SelectedItem), 12, 31);

            var meses = new string[12];

            for (int i = 0; i < 12; i++)
            {
                // Adding i months to January 1 gives the first day of month i+1; for example, i =
                // 11 gives December 1.
                var d = primeiroDia.AddMonths(i);
                // The month name follows the current thread culture, so label language depends on
                // the machine settings.
                meses[i] = d.ToString("MMMM/yyyy"); // ex: "Janeiro/2025"
            }


            // Holds one key per month. The outer joins use it as their left side, so every month
            // gets a row even when it has no entries, and that row gets a total of 0.
            var colMeses = Enumerable.Range(0, 12)
                .Select(i => primeiroDia.AddMonths(i))
                .Select(d => new { Ano = d.Year, Mes = d.Month })
                .ToList();


            // Only active expenses are summed, by ValorTotal. The grouping gives at most one row
            // per year and month, so the outer join below yields exactly twelve rows.
            var despesas = Utils.GetContext().Despesas
                .Where(d => d.Data.Date >= primeiroDia.Date && d.Data.Date <= ultimoDia.Date && d.Ativo)
                .GroupBy(d => new { d.Data.Year, d.Data.Month })
                .Select(g => new { Ano = g.Key.Year, Mes = g.Key.Month, Total = g.Sum(x => x.ValorTotal) })
                .ToList();



            // Agregação de despesas por ano/mês
            var despGroup = colMeses
                .GroupJoin(
                    despesas,
                    tm => new { tm.Ano, tm.Mes },
                    sb => new { sb.Ano, sb.Mes },
                    (tm, gj) => new { tm, gj }
                )
                .SelectMany(
                    a => a.gj.DefaultIfEmpty(),
                    (a, sb) => new { a.tm.Ano, a.tm.Mes, Total = sb == null ? 0m : sb.Total }
                )
                .OrderBy(x => x.Ano)
                .ThenBy(x => x.Mes)
                .ToList();



            // NÃO CANCELADAS
            var contasReceber = Utils.GetContext().ContasReceber
                .Where(c => c.DataVencimento.Date >= primeiroDia.Date && c.DataVencimento.Date <= ultimoDia.Date && !c.Cancelada && !c.Cortesia)
                .GroupBy(c => new { c.DataVencimento.Year, c.DataVencimento.Month })
                .Select(g => new { Ano = g.Key.Year, Mes = g.Key.Month, Total = g.Sum(x => x.ValorCobrado) })
                .ToList();


            // Agregação de receitas por ano/mês
            var recGroup = colMeses
                .GroupJoin(
                    contasReceber,
                    tm => new { tm.Ano, tm.Mes },
                    eb => new { eb.Ano, eb.Mes },
                    (tm, gj) => new { tm, gj }
                )
                .SelectMany(
                    a => a.gj.DefaultIfEmpty(),
                    (a, eb) => new { a.tm.Ano, a.tm.Mes, Total = eb == null ? 0m : eb.Total }
                )
                .OrderBy(x => x.Ano)
                .ThenBy(x => x.Mes)
                .ToList();


            // Calcula o saldo apenas onde ambos os dados existem
            var saldo2 = recGroup
                .Join(
                    despGroup,
                    e => new { e.Ano, e.Mes },
                    s => new { s.Ano, s.Mes },
                    (e, s) => new { e.Ano, e.Mes, Total = e.Total - s.Total }
                )
                .OrderBy(x => x.Ano)
                .ThenBy(x => x.Mes)
                .ToList();

            // By now recGroup and despGroup each hold twelve rows in month order, and saldo2 joins
            // them month by month, so all three arrays line up with the labels. For example,
            // receivables of 1500.00 and expenses of 400.00 give a balance of 1100.00. Values use
            // "0.00" with InvariantCulture, so 1234.5 becomes 1234.50 with a dot, which the
            // JavaScript array literal needs under any culture. Chart.js is fetched from the CDN
            // when the page loads.
            new JalveNor.ReportViewer.ReportBrowser(@"<!DOCTYPE html>
<html lang=""pt-BR"">
<head>
    <meta charset=""UTF-8"">
    <title>Balanço</title>
    <script src=""https://cdn.jsdelivr.net/npm/chart.js""></script>
    <style>
        body {
            background: #f5f5f5;
            font-family: Arial, sans-serif;
            padding: 20px;
        }
        .container {
            width: 900px;
            margin: auto;
        }
    </style>
</head>
<body>
<div class=""container"">
    <canvas id=""myChart""></canvas>
</div>

<script>
    const ctx = document.getElementById('myChart').getContext('2d');

    new Chart(ctx, {
        type: 'bar',
        data: {" +
"\r\n    labels: [\"" + string.Join("\", \"", meses) + "\""
+ @"        ],
        datasets: [
            {
                label: ""Receitas"",
                backgroundColor: ""green"",
                borderColor: ""green"",
                borderWidth: 1,
                data: [" + string.Join(", ", recGroup.Select(s => s.Total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))) + @"                ]
            },
            {
                label: ""Despesas"",
                backgroundColor: ""red"",
                borderColor: ""red"",
                borderWidth: 1,
                data: [" + string.Join(", ", despGroup.Select(s => s.Total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))) + @"                ]
            },
            {
                label: ""Saldo"",
                backgroundColor: ""blue"",
                borderColor: ""blue"",
                borderWidth: 1,
                data: [" + string.Join(", ", saldo2.Select(s => s.Total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))) + @"                    ]
                }
            ]
        },
        options: {
            responsive: true,
            scales: {
                y: {
                    beginAtZero: false,
                    ticks: {
                        stepSize: 20
                    }
                }
            }
        }
    });
    </script>
    </body>
</html>
").ShowDialog();
        }



        /// <summary>
        /// This handler is wired to button1.Click in InitializeComponent, and each click runs the
        /// queries again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            GerarGrafico();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: the year combo box sits inside the group box, and DropDownList limits
        /// the selection to the added years.
        /// </summary>
        private void InitializeComponent()
        {
            button1 = new Button();
            cmbAno = new ComboBox();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new Point(100, 94);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 0;
            button1.Text = "Gerar";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // cmbAno
            // 
            cmbAno.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAno.FormattingEnabled = true;
            cmbAno.Location = new Point(17, 32);
            cmbAno.Name = "cmbAno";
            cmbAno.Size = new Size(121, 23);
            cmbAno.TabIndex = 1;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cmbAno);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(163, 76);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Selecione o ano";
            // 
            // GraficoBalancoForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(188, 129);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GraficoBalancoForm";
            ShowIcon = false;
            Text = "Gráfico de Balanço";
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
