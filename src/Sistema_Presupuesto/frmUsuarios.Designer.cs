namespace Sistema_Presupuesto
{
    public partial class frmUsuarios : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsuarios));
            txtNombreUsuario = new System.Windows.Forms.TextBox();
            txtUsuario = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            txtPassword = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            txtConfirmarPassword = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtFirma = new System.Windows.Forms.TextBox();
            chkFirma = new System.Windows.Forms.CheckBox();
            lblPuesto = new System.Windows.Forms.Label();
            cbPuesto = new System.Windows.Forms.ComboBox();
            lblDepto = new System.Windows.Forms.Label();
            cbDepartamento = new System.Windows.Forms.ComboBox();
            btnDelegarFirmas = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            chkbConfiguracionEspecial = new System.Windows.Forms.CheckBox();
            chkConsulta = new System.Windows.Forms.CheckBox();
            txtTelUsuario = new System.Windows.Forms.TextBox();
            txtBusquedaUsuario = new System.Windows.Forms.TextBox();
            cachedRptSolicitud1 = new CachedRptSolicitud();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            tsbCerrar = new System.Windows.Forms.ToolStripButton();
            tsbAceptar = new System.Windows.Forms.ToolStripButton();
            tsbEliminar = new System.Windows.Forms.ToolStripButton();
            tsbPermisos = new System.Windows.Forms.ToolStripButton();
            tsbAgregar = new System.Windows.Forms.ToolStripButton();
            label4 = new System.Windows.Forms.Label();
            tabControl2 = new System.Windows.Forms.TabControl();
            tpDatos = new System.Windows.Forms.TabPage();
            panel2 = new System.Windows.Forms.Panel();
            chkActivo = new System.Windows.Forms.CheckBox();
            label10 = new System.Windows.Forms.Label();
            txtID = new System.Windows.Forms.TextBox();
            panel1 = new System.Windows.Forms.Panel();
            label9 = new System.Windows.Forms.Label();
            lblTelUsuario = new System.Windows.Forms.Label();
            tpFirma = new System.Windows.Forms.TabPage();
            panel11 = new System.Windows.Forms.Panel();
            label19 = new System.Windows.Forms.Label();
            btnCargarUsuarios = new System.Windows.Forms.Button();
            chkRecCon = new System.Windows.Forms.CheckBox();
            txtRutaExcel = new System.Windows.Forms.TextBox();
            chkVerImp = new System.Windows.Forms.CheckBox();
            label7 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            panel9 = new System.Windows.Forms.Panel();
            label8 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            pbFirmaDigital = new System.Windows.Forms.PictureBox();
            btnBorrarFirma = new System.Windows.Forms.Button();
            btnDirFirmaDig = new System.Windows.Forms.Button();
            panel10 = new System.Windows.Forms.Panel();
            label17 = new System.Windows.Forms.Label();
            chkPerVisto = new System.Windows.Forms.CheckBox();
            btnBuscarRuta = new System.Windows.Forms.Button();
            tpConsulta = new System.Windows.Forms.TabPage();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btnQuitar = new System.Windows.Forms.Button();
            btnAgregar = new System.Windows.Forms.Button();
            panel5 = new System.Windows.Forms.Panel();
            lblPerm = new System.Windows.Forms.Label();
            dgvDepartamento1 = new System.Windows.Forms.DataGridView();
            panel4 = new System.Windows.Forms.Panel();
            lblNoPerm = new System.Windows.Forms.Label();
            dgvDepartamento2 = new System.Windows.Forms.DataGridView();
            panel3 = new System.Windows.Forms.Panel();
            label11 = new System.Windows.Forms.Label();
            rbSeleccionar = new System.Windows.Forms.RadioButton();
            rbTodos = new System.Windows.Forms.RadioButton();
            tpCorreo = new System.Windows.Forms.TabPage();
            cbRoles = new System.Windows.Forms.ComboBox();
            chkbDomingo = new System.Windows.Forms.CheckBox();
            panel12 = new System.Windows.Forms.Panel();
            label21 = new System.Windows.Forms.Label();
            chkbViernes = new System.Windows.Forms.CheckBox();
            chkbSabado = new System.Windows.Forms.CheckBox();
            chkbMiercoles = new System.Windows.Forms.CheckBox();
            panel6 = new System.Windows.Forms.Panel();
            label12 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            chkbJueves = new System.Windows.Forms.CheckBox();
            txtCorreo = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            chkbMartes = new System.Windows.Forms.CheckBox();
            chkbLunes = new System.Windows.Forms.CheckBox();
            txtPassCorreo = new System.Windows.Forms.TextBox();
            plTituloDatos = new System.Windows.Forms.Panel();
            lblTituloDatos = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            gbUsuarios = new System.Windows.Forms.GroupBox();
            panel7 = new System.Windows.Forms.Panel();
            label14 = new System.Windows.Forms.Label();
            lbServidor = new System.Windows.Forms.Label();
            lbPuerto = new System.Windows.Forms.Label();
            textBox1 = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            panel8 = new System.Windows.Forms.Panel();
            label15 = new System.Windows.Forms.Label();
            chkMostrarAct = new System.Windows.Forms.CheckBox();
            label20 = new System.Windows.Forms.Label();
            dgvUsuarios = new System.Windows.Forms.DataGridView();
            btnReportUsuarios = new System.Windows.Forms.Button();
            cID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cNombreDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cNombrePuesto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cFirmaAutorizada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cFirma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cCorreo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cConsulta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cPasswordCorreo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cVisto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cTodosDepartamentos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cTelefonoUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cVerImportes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cRecConformidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cEstatusUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cPermisoCapturarSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cIDRol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            toolStrip1.SuspendLayout();
            tabControl2.SuspendLayout();
            tpDatos.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            tpFirma.SuspendLayout();
            panel11.SuspendLayout();
            groupBox1.SuspendLayout();
            panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbFirmaDigital).BeginInit();
            panel10.SuspendLayout();
            tpConsulta.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDepartamento1).BeginInit();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDepartamento2).BeginInit();
            panel3.SuspendLayout();
            tpCorreo.SuspendLayout();
            panel12.SuspendLayout();
            panel6.SuspendLayout();
            plTituloDatos.SuspendLayout();
            gbUsuarios.SuspendLayout();
            panel7.SuspendLayout();
            panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvUsuarios).BeginInit();
            SuspendLayout();
            // 
            // txtNombreUsuario
            // 
            txtNombreUsuario.Enabled = false;
            txtNombreUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtNombreUsuario.Location = new System.Drawing.Point(9, 53);
            txtNombreUsuario.Name = "txtNombreUsuario";
            txtNombreUsuario.Size = new System.Drawing.Size(328, 25);
            txtNombreUsuario.TabIndex = 3;
            toolTip1.SetToolTip(txtNombreUsuario, "Digite el nombre del Usuario ");
            txtNombreUsuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNombreUsuario_KeyPress);
            txtNombreUsuario.Leave += new System.EventHandler(txtNombreUsuario_Leave);
            // 
            // txtUsuario
            // 
            txtUsuario.Enabled = false;
            txtUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtUsuario.Location = new System.Drawing.Point(9, 200);
            txtUsuario.Name = "txtUsuario";
            txtUsuario.Size = new System.Drawing.Size(239, 25);
            txtUsuario.TabIndex = 8;
            toolTip1.SetToolTip(txtUsuario, "Introduzca el usuario");
            txtUsuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtUsuario_KeyPress);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label5.Location = new System.Drawing.Point(6, 177);
            label5.Margin = new System.Windows.Forms.Padding(3);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 17);
            label5.TabIndex = 7;
            label5.Text = "Usuario";
            // 
            // txtPassword
            // 
            txtPassword.Enabled = false;
            txtPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtPassword.Location = new System.Drawing.Point(254, 200);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '●';
            txtPassword.Size = new System.Drawing.Size(225, 25);
            txtPassword.TabIndex = 9;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label6.Location = new System.Drawing.Point(251, 177);
            label6.Margin = new System.Windows.Forms.Padding(3);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(74, 17);
            label6.TabIndex = 9;
            label6.Text = "Contraseña";
            // 
            // txtConfirmarPassword
            // 
            txtConfirmarPassword.Enabled = false;
            txtConfirmarPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtConfirmarPassword.Location = new System.Drawing.Point(9, 254);
            txtConfirmarPassword.Name = "txtConfirmarPassword";
            txtConfirmarPassword.PasswordChar = '●';
            txtConfirmarPassword.Size = new System.Drawing.Size(239, 25);
            txtConfirmarPassword.TabIndex = 10;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label2.Location = new System.Drawing.Point(6, 231);
            label2.Margin = new System.Windows.Forms.Padding(3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(136, 17);
            label2.TabIndex = 27;
            label2.Text = "Confirmar contraseña*";
            // 
            // txtFirma
            // 
            txtFirma.Enabled = false;
            txtFirma.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtFirma.Location = new System.Drawing.Point(9, 53);
            txtFirma.Name = "txtFirma";
            txtFirma.PasswordChar = '*';
            txtFirma.Size = new System.Drawing.Size(469, 25);
            txtFirma.TabIndex = 12;
            toolTip1.SetToolTip(txtFirma, "Ingrese la firma");
            txtFirma.UseSystemPasswordChar = true;
            // 
            // chkFirma
            // 
            chkFirma.AutoSize = true;
            chkFirma.Dock = System.Windows.Forms.DockStyle.Right;
            chkFirma.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkFirma.Location = new System.Drawing.Point(386, 0);
            chkFirma.Name = "chkFirma";
            chkFirma.Size = new System.Drawing.Size(102, 24);
            chkFirma.TabIndex = 3;
            chkFirma.Text = "Firma autorizada";
            toolTip1.SetToolTip(chkFirma, "Admin.");
            chkFirma.UseVisualStyleBackColor = true;
            chkFirma.CheckedChanged += new System.EventHandler(chkFirma_CheckedChanged);
            // 
            // lblPuesto
            // 
            lblPuesto.AutoSize = true;
            lblPuesto.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblPuesto.Location = new System.Drawing.Point(6, 84);
            lblPuesto.Margin = new System.Windows.Forms.Padding(3);
            lblPuesto.Name = "lblPuesto";
            lblPuesto.Size = new System.Drawing.Size(47, 17);
            lblPuesto.TabIndex = 29;
            lblPuesto.Text = "Puesto";
            // 
            // cbPuesto
            // 
            cbPuesto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPuesto.DropDownWidth = 170;
            cbPuesto.Enabled = false;
            cbPuesto.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbPuesto.FormattingEnabled = true;
            cbPuesto.ItemHeight = 17;
            cbPuesto.Location = new System.Drawing.Point(9, 107);
            cbPuesto.Name = "cbPuesto";
            cbPuesto.Size = new System.Drawing.Size(239, 25);
            cbPuesto.TabIndex = 5;
            // 
            // lblDepto
            // 
            lblDepto.AutoSize = true;
            lblDepto.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblDepto.Location = new System.Drawing.Point(251, 84);
            lblDepto.Margin = new System.Windows.Forms.Padding(3);
            lblDepto.Name = "lblDepto";
            lblDepto.Size = new System.Drawing.Size(92, 17);
            lblDepto.TabIndex = 30;
            lblDepto.Text = "Departamento";
            // 
            // cbDepartamento
            // 
            cbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDepartamento.Enabled = false;
            cbDepartamento.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbDepartamento.FormattingEnabled = true;
            cbDepartamento.ItemHeight = 17;
            cbDepartamento.Location = new System.Drawing.Point(254, 107);
            cbDepartamento.Name = "cbDepartamento";
            cbDepartamento.Size = new System.Drawing.Size(225, 25);
            cbDepartamento.TabIndex = 6;
            cbDepartamento.SelectedIndexChanged += new System.EventHandler(cbDepartamento_SelectedIndexChanged);
            // 
            // btnDelegarFirmas
            // 
            btnDelegarFirmas.Enabled = false;
            btnDelegarFirmas.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDelegarFirmas.Location = new System.Drawing.Point(757, 819);
            btnDelegarFirmas.Name = "btnDelegarFirmas";
            btnDelegarFirmas.Size = new System.Drawing.Size(96, 30);
            btnDelegarFirmas.TabIndex = 35;
            btnDelegarFirmas.Text = "Delegar usuario";
            btnDelegarFirmas.UseVisualStyleBackColor = true;
            btnDelegarFirmas.Visible = false;
            btnDelegarFirmas.Click += new System.EventHandler(btnDelegarFirmas_Click);
            // 
            // chkbConfiguracionEspecial
            // 
            chkbConfiguracionEspecial.AutoSize = true;
            chkbConfiguracionEspecial.Dock = System.Windows.Forms.DockStyle.Right;
            chkbConfiguracionEspecial.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkbConfiguracionEspecial.Location = new System.Drawing.Point(340, 0);
            chkbConfiguracionEspecial.Name = "chkbConfiguracionEspecial";
            chkbConfiguracionEspecial.Size = new System.Drawing.Size(66, 24);
            chkbConfiguracionEspecial.TabIndex = 59;
            chkbConfiguracionEspecial.Text = "Admin.";
            toolTip1.SetToolTip(chkbConfiguracionEspecial, "Admin.");
            chkbConfiguracionEspecial.UseVisualStyleBackColor = true;
            chkbConfiguracionEspecial.Visible = false;
            chkbConfiguracionEspecial.CheckedChanged += new System.EventHandler(chkbConfiguracionEspecial_CheckedChanged);
            // 
            // chkConsulta
            // 
            chkConsulta.Dock = System.Windows.Forms.DockStyle.Right;
            chkConsulta.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkConsulta.Location = new System.Drawing.Point(343, 0);
            chkConsulta.Name = "chkConsulta";
            chkConsulta.Size = new System.Drawing.Size(145, 24);
            chkConsulta.TabIndex = 54;
            chkConsulta.Text = "Consulta por defecto";
            toolTip1.SetToolTip(chkConsulta, "Consulta por Depto.");
            chkConsulta.UseVisualStyleBackColor = true;
            chkConsulta.CheckedChanged += new System.EventHandler(chkConsulta_CheckedChanged);
            // 
            // txtTelUsuario
            // 
            txtTelUsuario.Enabled = false;
            txtTelUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtTelUsuario.Location = new System.Drawing.Point(343, 53);
            txtTelUsuario.MaxLength = 40;
            txtTelUsuario.Name = "txtTelUsuario";
            txtTelUsuario.Size = new System.Drawing.Size(136, 25);
            txtTelUsuario.TabIndex = 4;
            toolTip1.SetToolTip(txtTelUsuario, "Digite el nombre del Usuario ");
            // 
            // txtBusquedaUsuario
            // 
            txtBusquedaUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtBusquedaUsuario.Location = new System.Drawing.Point(12, 90);
            txtBusquedaUsuario.Name = "txtBusquedaUsuario";
            txtBusquedaUsuario.Size = new System.Drawing.Size(458, 25);
            txtBusquedaUsuario.TabIndex = 1;
            toolTip1.SetToolTip(txtBusquedaUsuario, "Digite el nombre del Usuario ");
            txtBusquedaUsuario.TextChanged += new System.EventHandler(txtBusquedaUsuario_TextChanged);
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripLabel1,
            tsbCerrar,
            tsbAceptar,
            tsbEliminar,
            tsbPermisos,
            tsbAgregar});
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(984, 25);
            toolStrip1.TabIndex = 49;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            toolStripLabel1.Image = Sistema_Presupuesto.Properties.Resources.UsuariosL;
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(87, 22);
            toolStripLabel1.Text = "Usuarios";
            // 
            // tsbCerrar
            // 
            tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbCerrar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tsbCerrar.Image = Sistema_Presupuesto.Properties.Resources.cancelar;
            tsbCerrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbCerrar.Name = "tsbCerrar";
            tsbCerrar.Size = new System.Drawing.Size(78, 22);
            tsbCerrar.Text = "Cerrar";
            tsbCerrar.Click += new System.EventHandler(tsbCerrar_Click);
            // 
            // tsbAceptar
            // 
            tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbAceptar.Enabled = false;
            tsbAceptar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tsbAceptar.Image = Sistema_Presupuesto.Properties.Resources.aceptar;
            tsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbAceptar.Name = "tsbAceptar";
            tsbAceptar.Size = new System.Drawing.Size(73, 22);
            tsbAceptar.Text = "Aceptar";
            tsbAceptar.Click += new System.EventHandler(tsbAceptar_Click);
            // 
            // tsbEliminar
            // 
            tsbEliminar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbEliminar.Enabled = false;
            tsbEliminar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tsbEliminar.Image = Sistema_Presupuesto.Properties.Resources.toolEliminar;
            tsbEliminar.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbEliminar.Name = "tsbEliminar";
            tsbEliminar.Size = new System.Drawing.Size(74, 22);
            tsbEliminar.Text = "Eliminar";
            tsbEliminar.Click += new System.EventHandler(tsbEliminar_Click);
            // 
            // tsbPermisos
            // 
            tsbPermisos.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbPermisos.Enabled = false;
            tsbPermisos.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tsbPermisos.Image = Sistema_Presupuesto.Properties.Resources.Permisos;
            tsbPermisos.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbPermisos.Name = "tsbPermisos";
            tsbPermisos.Size = new System.Drawing.Size(81, 22);
            tsbPermisos.Text = "Permisos";
            tsbPermisos.Click += new System.EventHandler(tsbPermisos_Click);
            // 
            // tsbAgregar
            // 
            tsbAgregar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbAgregar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tsbAgregar.Image = Sistema_Presupuesto.Properties.Resources.toolAgregar;
            tsbAgregar.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbAgregar.Name = "tsbAgregar";
            tsbAgregar.Size = new System.Drawing.Size(76, 22);
            tsbAgregar.Text = "Agregar";
            tsbAgregar.Click += new System.EventHandler(tsbAgregar_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label4.Location = new System.Drawing.Point(6, 30);
            label4.Margin = new System.Windows.Forms.Padding(3);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(57, 17);
            label4.TabIndex = 31;
            label4.Text = "Nombre";
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tpDatos);
            tabControl2.Controls.Add(tpFirma);
            tabControl2.Controls.Add(tpConsulta);
            tabControl2.Controls.Add(tpCorreo);
            tabControl2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tabControl2.Location = new System.Drawing.Point(476, 36);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(496, 327);
            tabControl2.TabIndex = 0;
            // 
            // tpDatos
            // 
            tpDatos.Controls.Add(panel2);
            tpDatos.Controls.Add(txtID);
            tpDatos.Controls.Add(panel1);
            tpDatos.Controls.Add(txtTelUsuario);
            tpDatos.Controls.Add(lblTelUsuario);
            tpDatos.Controls.Add(label4);
            tpDatos.Controls.Add(cbDepartamento);
            tpDatos.Controls.Add(lblPuesto);
            tpDatos.Controls.Add(lblDepto);
            tpDatos.Controls.Add(cbPuesto);
            tpDatos.Controls.Add(txtNombreUsuario);
            tpDatos.Controls.Add(label5);
            tpDatos.Controls.Add(txtUsuario);
            tpDatos.Controls.Add(txtPassword);
            tpDatos.Controls.Add(label6);
            tpDatos.Controls.Add(txtConfirmarPassword);
            tpDatos.Controls.Add(label2);
            tpDatos.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            tpDatos.Location = new System.Drawing.Point(4, 26);
            tpDatos.Name = "tpDatos";
            tpDatos.Padding = new System.Windows.Forms.Padding(3);
            tpDatos.Size = new System.Drawing.Size(488, 297);
            tpDatos.TabIndex = 0;
            tpDatos.Text = "Datos del Usuario";
            tpDatos.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            panel2.Controls.Add(chkActivo);
            panel2.Controls.Add(label10);
            panel2.Location = new System.Drawing.Point(0, 147);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(488, 24);
            panel2.TabIndex = 91;
            // 
            // chkActivo
            // 
            chkActivo.Dock = System.Windows.Forms.DockStyle.Right;
            chkActivo.Enabled = false;
            chkActivo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkActivo.Location = new System.Drawing.Point(423, 0);
            chkActivo.Name = "chkActivo";
            chkActivo.Size = new System.Drawing.Size(65, 24);
            chkActivo.TabIndex = 7;
            chkActivo.Text = "Activo";
            chkActivo.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            label10.Dock = System.Windows.Forms.DockStyle.Left;
            label10.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label10.Location = new System.Drawing.Point(0, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(137, 24);
            label10.TabIndex = 1;
            label10.Text = "Datos del Registro";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtID
            // 
            txtID.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtID.Location = new System.Drawing.Point(254, 254);
            txtID.Name = "txtID";
            txtID.Size = new System.Drawing.Size(225, 25);
            txtID.TabIndex = 11;
            txtID.Visible = false;
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            panel1.Controls.Add(label9);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(488, 24);
            panel1.TabIndex = 90;
            // 
            // label9
            // 
            label9.Dock = System.Windows.Forms.DockStyle.Left;
            label9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label9.Location = new System.Drawing.Point(0, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(158, 24);
            label9.TabIndex = 1;
            label9.Text = "Datos del Usuario";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTelUsuario
            // 
            lblTelUsuario.AutoSize = true;
            lblTelUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblTelUsuario.Location = new System.Drawing.Point(340, 30);
            lblTelUsuario.Margin = new System.Windows.Forms.Padding(3);
            lblTelUsuario.Name = "lblTelUsuario";
            lblTelUsuario.Size = new System.Drawing.Size(58, 17);
            lblTelUsuario.TabIndex = 32;
            lblTelUsuario.Text = "Teléfono";
            // 
            // tpFirma
            // 
            tpFirma.Controls.Add(panel11);
            tpFirma.Controls.Add(chkRecCon);
            tpFirma.Controls.Add(txtRutaExcel);
            tpFirma.Controls.Add(chkVerImp);
            tpFirma.Controls.Add(label7);
            tpFirma.Controls.Add(label18);
            tpFirma.Controls.Add(groupBox1);
            tpFirma.Controls.Add(panel10);
            tpFirma.Controls.Add(txtFirma);
            tpFirma.Controls.Add(chkPerVisto);
            tpFirma.Controls.Add(btnBuscarRuta);
            tpFirma.Location = new System.Drawing.Point(4, 26);
            tpFirma.Name = "tpFirma";
            tpFirma.Padding = new System.Windows.Forms.Padding(3);
            tpFirma.Size = new System.Drawing.Size(488, 297);
            tpFirma.TabIndex = 4;
            tpFirma.Text = "Dummy";
            tpFirma.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            panel11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel11.BackColor = System.Drawing.SystemColors.ActiveCaption;
            panel11.Controls.Add(label19);
            panel11.Controls.Add(btnCargarUsuarios);
            panel11.Location = new System.Drawing.Point(0, 212);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(488, 24);
            panel11.TabIndex = 92;
            // 
            // label19
            // 
            label19.Dock = System.Windows.Forms.DockStyle.Left;
            label19.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label19.Location = new System.Drawing.Point(0, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(165, 24);
            label19.TabIndex = 1;
            label19.Text = "Opciones para el usuario";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCargarUsuarios
            // 
            btnCargarUsuarios.Dock = System.Windows.Forms.DockStyle.Right;
            btnCargarUsuarios.Enabled = false;
            btnCargarUsuarios.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnCargarUsuarios.Image = Sistema_Presupuesto.Properties.Resources.subirUsuario;
            btnCargarUsuarios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCargarUsuarios.Location = new System.Drawing.Point(350, 0);
            btnCargarUsuarios.Name = "btnCargarUsuarios";
            btnCargarUsuarios.Size = new System.Drawing.Size(138, 24);
            btnCargarUsuarios.TabIndex = 35;
            btnCargarUsuarios.Text = "Cargar Usuarios";
            btnCargarUsuarios.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCargarUsuarios.UseVisualStyleBackColor = true;
            btnCargarUsuarios.Click += new System.EventHandler(btnCargarUsuarios_Click);
            // 
            // chkRecCon
            // 
            chkRecCon.AutoSize = true;
            chkRecCon.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkRecCon.Location = new System.Drawing.Point(301, 88);
            chkRecCon.Name = "chkRecCon";
            chkRecCon.Size = new System.Drawing.Size(177, 21);
            chkRecCon.TabIndex = 15;
            chkRecCon.Text = "Recibo de conformidad";
            chkRecCon.UseVisualStyleBackColor = true;
            // 
            // txtRutaExcel
            // 
            txtRutaExcel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtRutaExcel.Location = new System.Drawing.Point(9, 262);
            txtRutaExcel.Name = "txtRutaExcel";
            txtRutaExcel.Size = new System.Drawing.Size(438, 25);
            txtRutaExcel.TabIndex = 33;
            txtRutaExcel.Leave += new System.EventHandler(txtRutaExcel_Leave);
            // 
            // chkVerImp
            // 
            chkVerImp.AutoSize = true;
            chkVerImp.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkVerImp.Location = new System.Drawing.Point(301, 142);
            chkVerImp.Name = "chkVerImp";
            chkVerImp.Size = new System.Drawing.Size(96, 21);
            chkVerImp.TabIndex = 17;
            chkVerImp.Text = "Ver imports";
            chkVerImp.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label7.Location = new System.Drawing.Point(6, 242);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(136, 17);
            label7.TabIndex = 35;
            label7.Text = "Opciones del Usuario";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label18.Location = new System.Drawing.Point(6, 30);
            label18.Margin = new System.Windows.Forms.Padding(3);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(74, 17);
            label18.TabIndex = 93;
            label18.Text = "Contraseña";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(panel9);
            groupBox1.Controls.Add(pbFirmaDigital);
            groupBox1.Controls.Add(btnBorrarFirma);
            groupBox1.Controls.Add(btnDirFirmaDig);
            groupBox1.Location = new System.Drawing.Point(9, 88);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(286, 99);
            groupBox1.TabIndex = 58;
            groupBox1.TabStop = false;
            // 
            // panel9
            // 
            panel9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel9.BackColor = System.Drawing.Color.DarkGray;
            panel9.Controls.Add(label8);
            panel9.Controls.Add(label16);
            panel9.Location = new System.Drawing.Point(0, 0);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(286, 25);
            panel9.TabIndex = 93;
            // 
            // label8
            // 
            label8.Dock = System.Windows.Forms.DockStyle.Left;
            label8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(93, 0);
            label8.Margin = new System.Windows.Forms.Padding(3);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(112, 25);
            label8.TabIndex = 57;
            label8.Text = "PNG, JPG... 80px x 60px";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            label16.Dock = System.Windows.Forms.DockStyle.Left;
            label16.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label16.Location = new System.Drawing.Point(0, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(93, 25);
            label16.TabIndex = 1;
            label16.Text = "Firma digital";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbFirmaDigital
            // 
            pbFirmaDigital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbFirmaDigital.Enabled = false;
            pbFirmaDigital.Location = new System.Drawing.Point(90, 31);
            pbFirmaDigital.Name = "pbFirmaDigital";
            pbFirmaDigital.Size = new System.Drawing.Size(80, 60);
            pbFirmaDigital.TabIndex = 54;
            pbFirmaDigital.TabStop = false;
            // 
            // btnBorrarFirma
            // 
            btnBorrarFirma.Enabled = false;
            btnBorrarFirma.Image = Sistema_Presupuesto.Properties.Resources.contenidoEliminar;
            btnBorrarFirma.Location = new System.Drawing.Point(176, 64);
            btnBorrarFirma.Name = "btnBorrarFirma";
            btnBorrarFirma.Size = new System.Drawing.Size(27, 27);
            btnBorrarFirma.TabIndex = 14;
            btnBorrarFirma.UseVisualStyleBackColor = true;
            btnBorrarFirma.Click += new System.EventHandler(btnBorrarFirma_Click);
            // 
            // btnDirFirmaDig
            // 
            btnDirFirmaDig.Enabled = false;
            btnDirFirmaDig.Image = Sistema_Presupuesto.Properties.Resources.contenidoAgregar;
            btnDirFirmaDig.Location = new System.Drawing.Point(176, 31);
            btnDirFirmaDig.Name = "btnDirFirmaDig";
            btnDirFirmaDig.Size = new System.Drawing.Size(27, 27);
            btnDirFirmaDig.TabIndex = 13;
            btnDirFirmaDig.UseVisualStyleBackColor = true;
            btnDirFirmaDig.Click += new System.EventHandler(btnDirFirmaDig_Click);
            // 
            // panel10
            // 
            panel10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel10.BackColor = System.Drawing.SystemColors.ActiveCaption;
            panel10.Controls.Add(label17);
            panel10.Controls.Add(chkFirma);
            panel10.Location = new System.Drawing.Point(0, 0);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(488, 24);
            panel10.TabIndex = 92;
            // 
            // label17
            // 
            label17.Dock = System.Windows.Forms.DockStyle.Left;
            label17.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label17.Location = new System.Drawing.Point(0, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(96, 24);
            label17.TabIndex = 1;
            label17.Text = "Utilidad usuario";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPerVisto
            // 
            chkPerVisto.AutoSize = true;
            chkPerVisto.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkPerVisto.Location = new System.Drawing.Point(301, 115);
            chkPerVisto.Name = "chkPerVisto";
            chkPerVisto.Size = new System.Drawing.Size(121, 21);
            chkPerVisto.TabIndex = 16;
            chkPerVisto.Text = "Permitir 2 firmas";
            chkPerVisto.UseVisualStyleBackColor = true;
            // 
            // btnBuscarRuta
            // 
            btnBuscarRuta.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnBuscarRuta.Image = Sistema_Presupuesto.Properties.Resources.buscarRuta;
            btnBuscarRuta.Location = new System.Drawing.Point(453, 261);
            btnBuscarRuta.Name = "btnBuscarRuta";
            btnBuscarRuta.Size = new System.Drawing.Size(25, 25);
            btnBuscarRuta.TabIndex = 34;
            btnBuscarRuta.UseVisualStyleBackColor = true;
            btnBuscarRuta.Click += new System.EventHandler(btnBuscarRuta_Click);
            // 
            // tpConsulta
            // 
            tpConsulta.Controls.Add(tableLayoutPanel1);
            tpConsulta.Controls.Add(panel3);
            tpConsulta.Controls.Add(rbSeleccionar);
            tpConsulta.Controls.Add(rbTodos);
            tpConsulta.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            tpConsulta.Location = new System.Drawing.Point(4, 26);
            tpConsulta.Name = "tpConsulta";
            tpConsulta.Padding = new System.Windows.Forms.Padding(3);
            tpConsulta.Size = new System.Drawing.Size(488, 297);
            tpConsulta.TabIndex = 2;
            tpConsulta.Text = "Consulta por Depto.";
            tpConsulta.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.69273F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.61452F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.69274F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 1);
            tableLayoutPanel1.Controls.Add(panel5, 2, 0);
            tableLayoutPanel1.Controls.Add(dgvDepartamento1, 0, 1);
            tableLayoutPanel1.Controls.Add(panel4, 0, 0);
            tableLayoutPanel1.Controls.Add(dgvDepartamento2, 2, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(6, 63);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(476, 228);
            tableLayoutPanel1.TabIndex = 95;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Controls.Add(btnQuitar, 0, 2);
            tableLayoutPanel2.Controls.Add(btnAgregar, 0, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(212, 31);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.Size = new System.Drawing.Size(50, 197);
            tableLayoutPanel2.TabIndex = 95;
            // 
            // btnQuitar
            // 
            btnQuitar.BackColor = System.Drawing.Color.DarkGray;
            btnQuitar.Dock = System.Windows.Forms.DockStyle.Fill;
            btnQuitar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnQuitar.Image = Sistema_Presupuesto.Properties.Resources.flechaquitar;
            btnQuitar.Location = new System.Drawing.Point(0, 98);
            btnQuitar.Margin = new System.Windows.Forms.Padding(0, 0, 6, 6);
            btnQuitar.Name = "btnQuitar";
            btnQuitar.Size = new System.Drawing.Size(44, 43);
            btnQuitar.TabIndex = 22;
            btnQuitar.UseVisualStyleBackColor = false;
            btnQuitar.Click += new System.EventHandler(btnQuitar_Click);
            // 
            // btnAgregar
            // 
            btnAgregar.BackColor = System.Drawing.Color.DarkGray;
            btnAgregar.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAgregar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAgregar.Image = Sistema_Presupuesto.Properties.Resources.flecha;
            btnAgregar.Location = new System.Drawing.Point(0, 49);
            btnAgregar.Margin = new System.Windows.Forms.Padding(0, 0, 6, 6);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Size = new System.Drawing.Size(44, 43);
            btnAgregar.TabIndex = 21;
            btnAgregar.UseVisualStyleBackColor = false;
            btnAgregar.Click += new System.EventHandler(btnAgregar_Click);
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.DarkGray;
            panel5.Controls.Add(lblPerm);
            panel5.Dock = System.Windows.Forms.DockStyle.Top;
            panel5.Location = new System.Drawing.Point(262, 0);
            panel5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(214, 25);
            panel5.TabIndex = 93;
            // 
            // lblPerm
            // 
            lblPerm.BackColor = System.Drawing.Color.FromArgb(0, 96, 168);
            lblPerm.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPerm.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblPerm.ForeColor = System.Drawing.Color.White;
            lblPerm.Location = new System.Drawing.Point(0, 0);
            lblPerm.Name = "lblPerm";
            lblPerm.Size = new System.Drawing.Size(214, 25);
            lblPerm.TabIndex = 55;
            lblPerm.Text = "Departamentos seleccionados";
            lblPerm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvDepartamento1
            // 
            dgvDepartamento1.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgvDepartamento1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDepartamento1.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvDepartamento1.Location = new System.Drawing.Point(0, 31);
            dgvDepartamento1.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            dgvDepartamento1.Name = "dgvDepartamento1";
            dgvDepartamento1.Size = new System.Drawing.Size(206, 197);
            dgvDepartamento1.TabIndex = 20;
            dgvDepartamento1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvDepartamento1_CellDoubleClick);
            dgvDepartamento1.Click += new System.EventHandler(dgvDepartamento1_Click);
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.DarkGray;
            panel4.Controls.Add(lblNoPerm);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Margin = new System.Windows.Forms.Padding(0, 0, 6, 6);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(206, 25);
            panel4.TabIndex = 92;
            // 
            // lblNoPerm
            // 
            lblNoPerm.BackColor = System.Drawing.Color.FromArgb(0, 96, 168);
            lblNoPerm.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNoPerm.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblNoPerm.ForeColor = System.Drawing.Color.White;
            lblNoPerm.Location = new System.Drawing.Point(0, 0);
            lblNoPerm.Name = "lblNoPerm";
            lblNoPerm.Size = new System.Drawing.Size(206, 25);
            lblNoPerm.TabIndex = 56;
            lblNoPerm.Text = "Todos los departamentos";
            lblNoPerm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvDepartamento2
            // 
            dgvDepartamento2.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgvDepartamento2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDepartamento2.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvDepartamento2.Location = new System.Drawing.Point(262, 31);
            dgvDepartamento2.Margin = new System.Windows.Forms.Padding(0);
            dgvDepartamento2.Name = "dgvDepartamento2";
            dgvDepartamento2.Size = new System.Drawing.Size(214, 197);
            dgvDepartamento2.TabIndex = 23;
            dgvDepartamento2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvDepartamento2_CellDoubleClick);
            dgvDepartamento2.Click += new System.EventHandler(dgvDepartamento2_Click);
            // 
            // panel3
            // 
            panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            panel3.Controls.Add(label11);
            panel3.Controls.Add(chkConsulta);
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(488, 24);
            panel3.TabIndex = 91;
            // 
            // label11
            // 
            label11.Dock = System.Windows.Forms.DockStyle.Left;
            label11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label11.Location = new System.Drawing.Point(0, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(210, 24);
            label11.TabIndex = 1;
            label11.Text = "Consulta del usuario por Depto.";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbSeleccionar
            // 
            rbSeleccionar.AutoSize = true;
            rbSeleccionar.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            rbSeleccionar.Location = new System.Drawing.Point(77, 36);
            rbSeleccionar.Name = "rbSeleccionar";
            rbSeleccionar.Size = new System.Drawing.Size(180, 21);
            rbSeleccionar.TabIndex = 19;
            rbSeleccionar.Text = "Únicamente seleccionados";
            rbSeleccionar.UseVisualStyleBackColor = true;
            rbSeleccionar.CheckedChanged += new System.EventHandler(rbSeleccionar_CheckedChanged);
            // 
            // rbTodos
            // 
            rbTodos.AutoSize = true;
            rbTodos.Checked = true;
            rbTodos.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            rbTodos.Location = new System.Drawing.Point(9, 36);
            rbTodos.Name = "rbTodos";
            rbTodos.Size = new System.Drawing.Size(62, 21);
            rbTodos.TabIndex = 18;
            rbTodos.TabStop = true;
            rbTodos.Text = "Todos";
            rbTodos.UseVisualStyleBackColor = true;
            rbTodos.CheckedChanged += new System.EventHandler(rbTodos_CheckedChanged);
            // 
            // tpCorreo
            // 
            tpCorreo.Controls.Add(cbRoles);
            tpCorreo.Controls.Add(chkbDomingo);
            tpCorreo.Controls.Add(panel12);
            tpCorreo.Controls.Add(chkbViernes);
            tpCorreo.Controls.Add(chkbSabado);
            tpCorreo.Controls.Add(chkbMiercoles);
            tpCorreo.Controls.Add(panel6);
            tpCorreo.Controls.Add(label3);
            tpCorreo.Controls.Add(chkbJueves);
            tpCorreo.Controls.Add(txtCorreo);
            tpCorreo.Controls.Add(label1);
            tpCorreo.Controls.Add(chkbMartes);
            tpCorreo.Controls.Add(chkbLunes);
            tpCorreo.Controls.Add(txtPassCorreo);
            tpCorreo.Controls.Add(plTituloDatos);
            tpCorreo.Controls.Add(label13);
            tpCorreo.Location = new System.Drawing.Point(4, 26);
            tpCorreo.Name = "tpCorreo";
            tpCorreo.Padding = new System.Windows.Forms.Padding(3);
            tpCorreo.Size = new System.Drawing.Size(488, 297);
            tpCorreo.TabIndex = 3;
            tpCorreo.Text = "Configuración de correo";
            tpCorreo.UseVisualStyleBackColor = true;
            // 
            // cbRoles
            // 
            cbRoles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRoles.Enabled = false;
            cbRoles.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbRoles.FormattingEnabled = true;
            cbRoles.ItemHeight = 17;
            cbRoles.Location = new System.Drawing.Point(9, 256);
            cbRoles.Name = "cbRoles";
            cbRoles.Size = new System.Drawing.Size(225, 25);
            cbRoles.TabIndex = 92;
            // 
            // chkbDomingo
            // 
            chkbDomingo.AutoSize = true;
            chkbDomingo.Checked = true;
            chkbDomingo.CheckState = System.Windows.Forms.CheckState.Checked;
            chkbDomingo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkbDomingo.Location = new System.Drawing.Point(25, 191);
            chkbDomingo.Name = "chkbDomingo";
            chkbDomingo.Size = new System.Drawing.Size(81, 21);
            chkbDomingo.TabIndex = 32;
            chkbDomingo.Text = "Domingo";
            chkbDomingo.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            panel12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel12.BackColor = System.Drawing.SystemColors.ActiveCaption;
            panel12.Controls.Add(label21);
            panel12.Location = new System.Drawing.Point(0, 218);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(488, 24);
            panel12.TabIndex = 90;
            // 
            // label21
            // 
            label21.Dock = System.Windows.Forms.DockStyle.Left;
            label21.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label21.Location = new System.Drawing.Point(0, 0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(123, 24);
            label21.TabIndex = 1;
            label21.Text = "Configuración de Roles";
            label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbViernes
            // 
            chkbViernes.AutoSize = true;
            chkbViernes.Checked = true;
            chkbViernes.CheckState = System.Windows.Forms.CheckState.Checked;
            chkbViernes.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkbViernes.Location = new System.Drawing.Point(326, 164);
            chkbViernes.Name = "chkbViernes";
            chkbViernes.Size = new System.Drawing.Size(70, 21);
            chkbViernes.TabIndex = 30;
            chkbViernes.Text = "Viernes";
            chkbViernes.UseVisualStyleBackColor = true;
            // 
            // chkbSabado
            // 
            chkbSabado.AutoSize = true;
            chkbSabado.Checked = true;
            chkbSabado.CheckState = System.Windows.Forms.CheckState.Checked;
            chkbSabado.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkbSabado.Location = new System.Drawing.Point(402, 164);
            chkbSabado.Name = "chkbSabado";
            chkbSabado.Size = new System.Drawing.Size(72, 21);
            chkbSabado.TabIndex = 31;
            chkbSabado.Text = "Sábado";
            chkbSabado.UseVisualStyleBackColor = true;
            // 
            // chkbMiercoles
            // 
            chkbMiercoles.AutoSize = true;
            chkbMiercoles.Checked = true;
            chkbMiercoles.CheckState = System.Windows.Forms.CheckState.Checked;
            chkbMiercoles.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkbMiercoles.Location = new System.Drawing.Point(165, 164);
            chkbMiercoles.Name = "chkbMiercoles";
            chkbMiercoles.Size = new System.Drawing.Size(84, 21);
            chkbMiercoles.TabIndex = 28;
            chkbMiercoles.Text = "Miércoles";
            chkbMiercoles.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            panel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            panel6.Controls.Add(label12);
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(488, 24);
            panel6.TabIndex = 91;
            // 
            // label12
            // 
            label12.Dock = System.Windows.Forms.DockStyle.Left;
            label12.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label12.Location = new System.Drawing.Point(0, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(290, 24);
            label12.TabIndex = 1;
            label12.Text = "Configuración de alertas / Spy de solicitudes";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label3.Location = new System.Drawing.Point(6, 30);
            label3.Margin = new System.Windows.Forms.Padding(3);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(117, 17);
            label3.TabIndex = 57;
            label3.Text = "Correo electrónico";
            // 
            // chkbJueves
            // 
            chkbJueves.AutoSize = true;
            chkbJueves.Checked = true;
            chkbJueves.CheckState = System.Windows.Forms.CheckState.Checked;
            chkbJueves.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkbJueves.Location = new System.Drawing.Point(255, 164);
            chkbJueves.Name = "chkbJueves";
            chkbJueves.Size = new System.Drawing.Size(65, 21);
            chkbJueves.TabIndex = 29;
            chkbJueves.Text = "Jueves";
            chkbJueves.UseVisualStyleBackColor = true;
            // 
            // txtCorreo
            // 
            txtCorreo.Enabled = false;
            txtCorreo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtCorreo.Location = new System.Drawing.Point(9, 53);
            txtCorreo.Name = "txtCorreo";
            txtCorreo.Size = new System.Drawing.Size(235, 25);
            txtCorreo.TabIndex = 24;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label1.Location = new System.Drawing.Point(247, 30);
            label1.Margin = new System.Windows.Forms.Padding(3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(74, 17);
            label1.TabIndex = 58;
            label1.Text = "Contraseña";
            // 
            // chkbMartes
            // 
            chkbMartes.AutoSize = true;
            chkbMartes.Checked = true;
            chkbMartes.CheckState = System.Windows.Forms.CheckState.Checked;
            chkbMartes.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkbMartes.Location = new System.Drawing.Point(91, 164);
            chkbMartes.Name = "chkbMartes";
            chkbMartes.Size = new System.Drawing.Size(68, 21);
            chkbMartes.TabIndex = 27;
            chkbMartes.Text = "Martes";
            chkbMartes.UseVisualStyleBackColor = true;
            // 
            // chkbLunes
            // 
            chkbLunes.AutoSize = true;
            chkbLunes.Checked = true;
            chkbLunes.CheckState = System.Windows.Forms.CheckState.Checked;
            chkbLunes.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkbLunes.Location = new System.Drawing.Point(25, 164);
            chkbLunes.Name = "chkbLunes";
            chkbLunes.Size = new System.Drawing.Size(60, 21);
            chkbLunes.TabIndex = 26;
            chkbLunes.Text = "Lunes";
            chkbLunes.UseVisualStyleBackColor = true;
            // 
            // txtPassCorreo
            // 
            txtPassCorreo.Enabled = false;
            txtPassCorreo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtPassCorreo.Location = new System.Drawing.Point(250, 53);
            txtPassCorreo.Name = "txtPassCorreo";
            txtPassCorreo.Size = new System.Drawing.Size(229, 25);
            txtPassCorreo.TabIndex = 25;
            txtPassCorreo.UseSystemPasswordChar = true;
            // 
            // plTituloDatos
            // 
            plTituloDatos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            plTituloDatos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            plTituloDatos.Controls.Add(lblTituloDatos);
            plTituloDatos.Location = new System.Drawing.Point(0, 93);
            plTituloDatos.Name = "plTituloDatos";
            plTituloDatos.Size = new System.Drawing.Size(488, 24);
            plTituloDatos.TabIndex = 89;
            // 
            // lblTituloDatos
            // 
            lblTituloDatos.Dock = System.Windows.Forms.DockStyle.Left;
            lblTituloDatos.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTituloDatos.Location = new System.Drawing.Point(0, 0);
            lblTituloDatos.Name = "lblTituloDatos";
            lblTituloDatos.Size = new System.Drawing.Size(290, 24);
            lblTituloDatos.TabIndex = 1;
            lblTituloDatos.Text = "Días que recibirá el correo";
            lblTituloDatos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            label13.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label13.Location = new System.Drawing.Point(9, 123);
            label13.Margin = new System.Windows.Forms.Padding(3);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(470, 35);
            label13.TabIndex = 90;
            label13.Text = "*El correo estará siendo enviado ese mismo día a partir de las 11:00 y se volverá a enviar cada dos horas siempre que existan solicitudes pendientes ";
            // 
            // gbUsuarios
            // 
            gbUsuarios.Controls.Add(panel7);
            gbUsuarios.Controls.Add(lbServidor);
            gbUsuarios.Controls.Add(lbPuerto);
            gbUsuarios.Controls.Add(textBox1);
            gbUsuarios.Controls.Add(textBox2);
            gbUsuarios.Enabled = false;
            gbUsuarios.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            gbUsuarios.Location = new System.Drawing.Point(1002, 90);
            gbUsuarios.Name = "gbUsuarios";
            gbUsuarios.Size = new System.Drawing.Size(406, 89);
            gbUsuarios.TabIndex = 53;
            gbUsuarios.TabStop = false;
            gbUsuarios.Visible = false;
            // 
            // panel7
            // 
            panel7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel7.BackColor = System.Drawing.Color.DarkGray;
            panel7.Controls.Add(label14);
            panel7.Controls.Add(chkbConfiguracionEspecial);
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(406, 24);
            panel7.TabIndex = 92;
            // 
            // label14
            // 
            label14.Dock = System.Windows.Forms.DockStyle.Left;
            label14.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label14.Location = new System.Drawing.Point(0, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(256, 24);
            label14.TabIndex = 1;
            label14.Text = "Configuración SMTP";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbServidor
            // 
            lbServidor.AutoSize = true;
            lbServidor.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lbServidor.Location = new System.Drawing.Point(7, 30);
            lbServidor.Margin = new System.Windows.Forms.Padding(3);
            lbServidor.Name = "lbServidor";
            lbServidor.Size = new System.Drawing.Size(57, 17);
            lbServidor.TabIndex = 49;
            lbServidor.Text = "Servidor";
            // 
            // lbPuerto
            // 
            lbPuerto.AutoSize = true;
            lbPuerto.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lbPuerto.Location = new System.Drawing.Point(305, 33);
            lbPuerto.Name = "lbPuerto";
            lbPuerto.Size = new System.Drawing.Size(46, 17);
            lbPuerto.TabIndex = 51;
            lbPuerto.Text = "Puerto";
            // 
            // textBox1
            // 
            textBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            textBox1.Location = new System.Drawing.Point(10, 53);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(292, 25);
            textBox1.TabIndex = 0;
            textBox1.UseSystemPasswordChar = true;
            // 
            // textBox2
            // 
            textBox2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            textBox2.Location = new System.Drawing.Point(308, 53);
            textBox2.Name = "textBox2";
            textBox2.Size = new System.Drawing.Size(88, 25);
            textBox2.TabIndex = 1;
            textBox2.UseSystemPasswordChar = true;
            // 
            // panel8
            // 
            panel8.BackColor = System.Drawing.SystemColors.ActiveCaption;
            panel8.Controls.Add(label15);
            panel8.Controls.Add(chkMostrarAct);
            panel8.Location = new System.Drawing.Point(12, 36);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(356, 25);
            panel8.TabIndex = 92;
            // 
            // label15
            // 
            label15.Dock = System.Windows.Forms.DockStyle.Left;
            label15.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label15.Location = new System.Drawing.Point(0, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(93, 25);
            label15.TabIndex = 1;
            label15.Text = "Mostrar Todo";
            label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkMostrarAct
            // 
            chkMostrarAct.Checked = true;
            chkMostrarAct.CheckState = System.Windows.Forms.CheckState.Checked;
            chkMostrarAct.Dock = System.Windows.Forms.DockStyle.Right;
            chkMostrarAct.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkMostrarAct.Location = new System.Drawing.Point(207, 0);
            chkMostrarAct.Name = "chkMostrarAct";
            chkMostrarAct.Size = new System.Drawing.Size(149, 25);
            chkMostrarAct.TabIndex = 51;
            chkMostrarAct.Text = "Mostrar Deshabilitadas";
            chkMostrarAct.UseVisualStyleBackColor = true;
            chkMostrarAct.CheckedChanged += new System.EventHandler(chkMostrarAct_CheckedChanged);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label20.Location = new System.Drawing.Point(12, 67);
            label20.Margin = new System.Windows.Forms.Padding(3);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(116, 17);
            label20.TabIndex = 94;
            label20.Text = "Buscar por usuario:";
            // 
            // dgvUsuarios
            // 
            dgvUsuarios.AllowUserToAddRows = false;
            dgvUsuarios.AllowUserToDeleteRows = false;
            dgvUsuarios.AllowUserToResizeColumns = false;
            dgvUsuarios.AllowUserToResizeRows = false;
            dgvUsuarios.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvUsuarios.BackgroundColor = System.Drawing.Color.White;
            dgvUsuarios.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dgvUsuarios.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(0, 96, 168);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvUsuarios.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvUsuarios.ColumnHeadersHeight = 30;
            dgvUsuarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvUsuarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            cID,
            cUsuario,
            cNombre,
            cPassword,
            cNombreDepartamento,
            cNombrePuesto,
            cFirmaAutorizada,
            cFirma,
            cCorreo,
            cConsulta,
            cPasswordCorreo,
            cVisto,
            cTodosDepartamentos,
            cTelefonoUsuario,
            cVerImportes,
            cRecConformidad,
            cEstatusUsuario,
            cPermisoCapturarSolicitud,
            cIDRol});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 96, 168);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvUsuarios.DefaultCellStyle = dataGridViewCellStyle2;
            dgvUsuarios.EnableHeadersVisualStyles = false;
            dgvUsuarios.GridColor = System.Drawing.Color.SteelBlue;
            dgvUsuarios.Location = new System.Drawing.Point(12, 121);
            dgvUsuarios.MultiSelect = false;
            dgvUsuarios.Name = "dgvUsuarios";
            dgvUsuarios.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvUsuarios.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvUsuarios.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dgvUsuarios.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dgvUsuarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgvUsuarios.Size = new System.Drawing.Size(458, 242);
            dgvUsuarios.TabIndex = 2;
            dgvUsuarios.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvUsuarios_CellDoubleClick);
            // 
            // btnReportUsuarios
            // 
            btnReportUsuarios.Enabled = false;
            btnReportUsuarios.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnReportUsuarios.Image = Sistema_Presupuesto.Properties.Resources.exceloriginal;
            btnReportUsuarios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnReportUsuarios.Location = new System.Drawing.Point(374, 36);
            btnReportUsuarios.Name = "btnReportUsuarios";
            btnReportUsuarios.Size = new System.Drawing.Size(96, 25);
            btnReportUsuarios.TabIndex = 50;
            btnReportUsuarios.Text = "Exportar a";
            btnReportUsuarios.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnReportUsuarios.UseVisualStyleBackColor = true;
            btnReportUsuarios.Click += new System.EventHandler(btnReportUsuarios_Click);
            // 
            // cID
            // 
            cID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cID.DataPropertyName = "ID";
            cID.HeaderText = "ID";
            cID.Name = "cID";
            cID.ReadOnly = true;
            cID.Visible = false;
            cID.Width = 43;
            // 
            // cUsuario
            // 
            cUsuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cUsuario.DataPropertyName = "Usuario";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cUsuario.DefaultCellStyle = dataGridViewCellStyle5;
            cUsuario.HeaderText = "Usuario";
            cUsuario.Name = "cUsuario";
            cUsuario.ReadOnly = true;
            cUsuario.Width = 76;
            // 
            // cNombre
            // 
            cNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            cNombre.DataPropertyName = "Nombre";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cNombre.DefaultCellStyle = dataGridViewCellStyle6;
            cNombre.HeaderText = "Nombre";
            cNombre.Name = "cNombre";
            cNombre.ReadOnly = true;
            // 
            // cPassword
            // 
            cPassword.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cPassword.DataPropertyName = "Password";
            cPassword.HeaderText = "Contraseña";
            cPassword.Name = "cPassword";
            cPassword.ReadOnly = true;
            cPassword.Visible = false;
            cPassword.Width = 97;
            // 
            // cNombreDepartamento
            // 
            cNombreDepartamento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cNombreDepartamento.DataPropertyName = "NombreDepartamento";
            cNombreDepartamento.HeaderText = "Departamento";
            cNombreDepartamento.Name = "cNombreDepartamento";
            cNombreDepartamento.ReadOnly = true;
            cNombreDepartamento.Visible = false;
            cNombreDepartamento.Width = 115;
            // 
            // cNombrePuesto
            // 
            cNombrePuesto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cNombrePuesto.DataPropertyName = "NombrePuesto";
            cNombrePuesto.HeaderText = "Puesto";
            cNombrePuesto.Name = "cNombrePuesto";
            cNombrePuesto.ReadOnly = true;
            cNombrePuesto.Visible = false;
            cNombrePuesto.Width = 70;
            // 
            // cFirmaAutorizada
            // 
            cFirmaAutorizada.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cFirmaAutorizada.DataPropertyName = "FirmaAutorizada";
            cFirmaAutorizada.HeaderText = "Firma Autorizada";
            cFirmaAutorizada.Name = "cFirmaAutorizada";
            cFirmaAutorizada.ReadOnly = true;
            cFirmaAutorizada.Visible = false;
            cFirmaAutorizada.Width = 158;
            // 
            // cFirma
            // 
            cFirma.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cFirma.DataPropertyName = "Firma";
            cFirma.HeaderText = "Ingrese la firma";
            cFirma.Name = "cFirma";
            cFirma.ReadOnly = true;
            cFirma.Visible = false;
            cFirma.Width = 63;
            // 
            // cCorreo
            // 
            cCorreo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cCorreo.DataPropertyName = "Correo";
            cCorreo.HeaderText = "Correo";
            cCorreo.Name = "cCorreo";
            cCorreo.ReadOnly = true;
            cCorreo.Visible = false;
            cCorreo.Width = 72;
            // 
            // cConsulta
            // 
            cConsulta.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cConsulta.DataPropertyName = "Consulta";
            cConsulta.HeaderText = "Consulta por Depto.";
            cConsulta.Name = "cConsulta";
            cConsulta.ReadOnly = true;
            cConsulta.Visible = false;
            cConsulta.Width = 81;
            // 
            // cPasswordCorreo
            // 
            cPasswordCorreo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cPasswordCorreo.DataPropertyName = "PasswordCorreo";
            cPasswordCorreo.HeaderText = "Contraseña de correo";
            cPasswordCorreo.Name = "cPasswordCorreo";
            cPasswordCorreo.ReadOnly = true;
            cPasswordCorreo.Visible = false;
            cPasswordCorreo.Width = 142;
            // 
            // cVisto
            // 
            cVisto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cVisto.DataPropertyName = "Visto";
            cVisto.HeaderText = "PermisoVisto";
            cVisto.Name = "cVisto";
            cVisto.ReadOnly = true;
            cVisto.Visible = false;
            cVisto.Width = 60;
            // 
            // cTodosDepartamentos
            // 
            cTodosDepartamentos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cTodosDepartamentos.DataPropertyName = "Todos Departamentos";
            cTodosDepartamentos.HeaderText = "Consulta por departamentos";
            cTodosDepartamentos.Name = "cTodosDepartamentos";
            cTodosDepartamentos.ReadOnly = true;
            cTodosDepartamentos.Visible = false;
            cTodosDepartamentos.Width = 182;
            // 
            // cTelefonoUsuario
            // 
            cTelefonoUsuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cTelefonoUsuario.DataPropertyName = "Telefono Usuario";
            cTelefonoUsuario.HeaderText = "Teléfono del Usuario";
            cTelefonoUsuario.Name = "cTelefonoUsuario";
            cTelefonoUsuario.ReadOnly = true;
            cTelefonoUsuario.Visible = false;
            cTelefonoUsuario.Width = 152;
            // 
            // cVerImportes
            // 
            cVerImportes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cVerImportes.DataPropertyName = "Ver Importes";
            cVerImportes.HeaderText = "Ver importes";
            cVerImportes.Name = "cVerImportes";
            cVerImportes.ReadOnly = true;
            cVerImportes.Visible = false;
            cVerImportes.Width = 106;
            // 
            // cRecConformidad
            // 
            cRecConformidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cRecConformidad.DataPropertyName = "Recibe Conformidad";
            cRecConformidad.HeaderText = "Recibe conformidad";
            cRecConformidad.Name = "cRecConformidad";
            cRecConformidad.ReadOnly = true;
            cRecConformidad.Visible = false;
            cRecConformidad.Width = 133;
            // 
            // cEstatusUsuario
            // 
            cEstatusUsuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cEstatusUsuario.DataPropertyName = "Activo";
            cEstatusUsuario.HeaderText = "Estatus";
            cEstatusUsuario.Name = "cEstatusUsuario";
            cEstatusUsuario.ReadOnly = true;
            cEstatusUsuario.Visible = false;
            cEstatusUsuario.Width = 121;
            // 
            // cPermisoCapturarSolicitud
            // 
            cPermisoCapturarSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            cPermisoCapturarSolicitud.DataPropertyName = "PermisoCapturarSolicitud";
            cPermisoCapturarSolicitud.HeaderText = "Permiso Capturar Solicitudes";
            cPermisoCapturarSolicitud.Name = "cPermisoCapturarSolicitud";
            cPermisoCapturarSolicitud.ReadOnly = true;
            cPermisoCapturarSolicitud.Visible = false;
            cPermisoCapturarSolicitud.Width = 116;
            // 
            // cIDRol
            // 
            cIDRol.DataPropertyName = "IDRol";
            cIDRol.HeaderText = "IDRol";
            cIDRol.Name = "cIDRol";
            cIDRol.ReadOnly = true;
            cIDRol.Visible = false;
            // 
            // frmUsuarios
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(984, 375);
            Controls.Add(dgvUsuarios);
            Controls.Add(label20);
            Controls.Add(txtBusquedaUsuario);
            Controls.Add(panel8);
            Controls.Add(btnReportUsuarios);
            Controls.Add(tabControl2);
            Controls.Add(btnDelegarFirmas);
            Controls.Add(toolStrip1);
            Controls.Add(gbUsuarios);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmUsuarios";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += new System.EventHandler(frmUsuarios_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tabControl2.ResumeLayout(false);
            tpDatos.ResumeLayout(false);
            tpDatos.PerformLayout();
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tpFirma.ResumeLayout(false);
            tpFirma.PerformLayout();
            panel11.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbFirmaDigital).EndInit();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            tpConsulta.ResumeLayout(false);
            tpConsulta.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvDepartamento1).EndInit();
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvDepartamento2).EndInit();
            panel3.ResumeLayout(false);
            tpCorreo.ResumeLayout(false);
            tpCorreo.PerformLayout();
            panel12.ResumeLayout(false);
            panel6.ResumeLayout(false);
            plTituloDatos.ResumeLayout(false);
            gbUsuarios.ResumeLayout(false);
            gbUsuarios.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvUsuarios).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
